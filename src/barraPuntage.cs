using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The score bar grows along x as correct drops are counted, and the star thresholds in estrellas
/// decide how many stars are shown at the end.
/// </summary>
public class barraPuntage : MonoBehaviour {
	public SpriteRenderer barraP;
	private Vector3 barraScala;
	public float salud;
	public static float barraTotal=2.41f;
	private float cant;
	public static Vector3 puntajeA;
	public List<float> estrellas;
	private SpriteRenderer spriteRenderer;
	public GameObject[] panel_puntaje;
	public static float cuenta;
	public ParticleSystem efecto;
	private Vector3 posicion;
	public GameObject est1;
	public GameObject est2;
	public GameObject est3;
	public AudioClip[] sonidos;
	
	void Awake () {
		barraP = GameObject.Find("barra").GetComponent<SpriteRenderer>();
		barraScala = barraP.transform.localScale;
		posicion=transform.position;
		// The y and z scales are fixed at 4.27 and 1.02 and reused on every update, so only x
		// changes.
		barraP.transform.localScale = new Vector3(0.0f, 4.27f, 1.02f);//inicia en 0
		puntajeA=barraP.transform.localScale;//primer estado del panel
	}
	
	public void setBarra(float cantidad)
	{
		cant=cantidad;
		// Splits the total into thirds; with cantidad 27 the thresholds are 9, 18 and 27. Calling
		// this again appends three more entries, and only the first three are read.
		float cantEstrella=cantidad/3;//crea un arreglo listo para 3 estrellas
		estrellas.Add(cantEstrella);
		estrellas.Add(cantEstrella*2);
		estrellas.Add(cantEstrella*3);
	}
	public void subePuntaje()
	{//sube barra puntaje cuando es correcto
		// Each step adds barraTotal / cant; with 27 items that is about 0.089, so 27 steps reach
		// 2.41. cant must be set through setBarra first, or the division is by zero.
		float factor=barraTotal/cant;
		salud=salud+factor;
		barraP.transform.localScale = new Vector3(barraScala.x+salud, 4.27f, 1.02f);
		puntajeA=barraP.transform.localScale;//guarda estado actual de la barra
		// cuenta is static, so it is shared by every instance and persists across scene reloads;
		// iniciaBarra resets it for the next game.
		cuenta++;
	}
	public void restaPuntaje()
	{//baja barra puntaje cuando es falso
		float factor=barraTotal/cant;
		salud=salud-factor;
		barraP.transform.localScale = new Vector3(barraScala.x+salud, 4.27f, 1.02f);
		puntajeA=barraP.transform.localScale;//guarda estado actual de la barra
		cuenta--;
	}
	public void updatePuntaje()
	{
		barraP.transform.localScale = new Vector3(puntajeA.x, puntajeA.y, puntajeA.z);
	}
	public void iniciaBarra()
	{//inicializa el estado de la barra y el panel
		salud=0;
		cuenta=0;
		barraP.transform.localScale = new Vector3(0.0f, 4.27f, 1.02f);
		puntajeA=barraP.transform.localScale;
	}
	public void ocultaBarra()
	{//ocultar el panel
		panel_puntaje[0].GetComponent<Renderer>().enabled=false;
		
	}
	public void pan_puntaje()
	{//mostrar el panel
		panel_puntaje[0].GetComponent<Renderer>().enabled=true;
		
Vector3 posEst1 = new Vector3(-2.187631f,-1.202234f,0);
Vector3 posEst2 = new Vector3(-0.07f,-0.345799f,0);
Vector3 posEst3 = new Vector3(2.094294f,-1.202234f,0);

		// Lower cuenta gives the first branch; from estrellas[1] up, the last one.
		if(cuenta<estrellas[0])
		{
	   //3estrellas
	   est1=Instantiate(panel_puntaje[1], posEst1, Quaternion.identity) as GameObject;
	   est2=Instantiate(panel_puntaje[2], posEst2, Quaternion.identity) as GameObject;
	   est3=Instantiate(panel_puntaje[2], posEst3, Quaternion.identity) as GameObject;
			
			
		}else if(cuenta<estrellas[1])
		{
			//2estrellas
		est1=Instantiate(panel_puntaje[1], posEst1, Quaternion.identity) as GameObject;
	    est2=Instantiate(panel_puntaje[1], posEst2, Quaternion.identity) as GameObject;
	    est3=Instantiate(panel_puntaje[2], posEst3, Quaternion.identity) as GameObject;
		}else
		{
			//1estrella
		    est1=Instantiate(panel_puntaje[1], posEst1, Quaternion.identity) as GameObject;
	        est2=Instantiate(panel_puntaje[1], posEst2, Quaternion.identity) as GameObject;
	        est3=Instantiate(panel_puntaje[1], posEst3, Quaternion.identity) as GameObject;

		}
		
		est2.transform.localScale=new Vector3(3f, 3f, 0);


		
	}
	public void subePuntaje(bool ef)
	{
		spriteRenderer= GetComponent<SpriteRenderer>();
		// Effects and a random clip from sonidos[0..2] play only when the count is positive; a
		// false flag plays sonidos[3]. sonidos needs at least four clips.
		if(cuenta>0 && ef)//si es verdadero y mayor a 0
		{
			AudioSource.PlayClipAtPoint(sonidos[Random.Range(0,3)],new Vector3(0,0,0));
			ParticleSystem clon=Instantiate(efecto, posicion , Quaternion.identity) as ParticleSystem;
			clon.Play();
			Destroy(clon.gameObject,0.5f);//destruye a los 0.5s

		}else if(!ef)
		{//backspace
			AudioSource.PlayClipAtPoint(sonidos[3],new Vector3(0,0,0));

		}
	}
	
}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
//activa y desactiva los bojetos
public class controller : MonoBehaviour {
	public AudioClip[] voces;
	GameObject[] letras;
	public Rigidbody2D rb;
	Transform propInstance;
	public Transform cubo;
	GameObject[] cubosVacios;
	GameObject[] abece;
	public GameObject botonComenzar;
	public GameObject botonsaltar;
	private explode exp;
	private List<int> obj=new List<int>();
	private List<GameObject> posCubos=new List<GameObject>();
	public float tiempo=3.0f;//control del tiempo
	public bool tim;
	private List<string> abecedario = new List<string>();
	public int intentos=27;
	GameObject[] finalJuego ;
	public Rigidbody2D nube;
	Transform nubeInstance;
	public AudioSource sonidoabec;
	private seguridadJ3 seguridad;
	public GameObject contro;
	public ParticleSystem efecto;
	public admobScript admob;
	
//pasos
//1.- iniciar el abecedario
//2.- poner los dados
//3.- crear dados con la misma pos
// colocar letras rojas
//sonidos de fondo
//congelar dados finales
//congelar dados temporales
	// Use this for initialization
	void Awake () {
	// explode and seguridadJ3 must sit on the object named "gameControler", or these lookups fail.
	exp=GameObject.Find("gameControler").GetComponent<explode>();//llama  a la script
	seguridad=GameObject.Find("gameControler").GetComponent<seguridadJ3>();//llama  a la script
	abece=GameObject.FindGameObjectsWithTag("abecedario");//letras rojas del alfabeto
	AudioSource.PlayClipAtPoint(voces[0],new Vector3(0,0,0));//audio de las istrucciones
		
	}
	void cargaInicial()
	{//trae y llena el abecedrio
		admob.ShowBanner();//mostrar banner
		abecedario.Clear();
		// The list has 27 letters including Ñ, which matches the default of 27 for intentos.
		abecedario=new List<string>(new string[]{"A","B","C",
		                                          "D","E","F","G","H","I",
		                                          "J","K","L","M","N","Ñ","O",
		                                          "P","Q","R","S","T","U","V","W",
		                                          "X","Y","Z"});
		contro.GetComponent<Collider2D>().enabled=true;//aactiva el control
		letras=GameObject.FindGameObjectsWithTag("dados");//lista de dados de colores

	}
	void inicio()
	{
	}

	void Start () {
	}

	//inicia el juego mediante un boton
	public void comenzarJuego()
	{
		AudioSource.PlayClipAtPoint(voces[1],new Vector3(0,0,0));
		sonidoabec.Stop();
		botonsaltar.SetActive(false);
		Explota();
	
		admob.ShowInterstitial();
	}
	public void comenzarIntro()
{//primero llamar
		letras=GameObject.FindGameObjectsWithTag("ordenAbc");
	for(int i=0;i<letras.Length;i++)
	{//eliminar las letras de alfabeto(colores)
		// Only instantiated copies are removed; the scene originals carry the same tags and must
		// remain.
		if(letras[i].name.EndsWith("(Clone)"))
		{
			Destroy(letras[i]);
		}
	}
	

	letras=GameObject.FindGameObjectsWithTag("efecto");
	for(int i=0;i<letras.Length;i++)
	{//eliminar los efectos
		if(letras[i].name.EndsWith("(Clone)"))
		{
			Destroy(letras[i]);
		}
	}

	letras=GameObject.FindGameObjectsWithTag("temp");
	for(int i=0;i<letras.Length;i++)
	{//eliminar las letras de alfabeto (blancas)
		// Objects tagged "temp" are all clones made by cubosVacio, so every one of them is
		// destroyed.
		Destroy(letras[i]);
	}
		
	
		cargaInicial();//llena los datos
		sonidoabec.PlayDelayed(2);//audio del abcd de intro
		botonComenzar.SetActive(false);//desactiva el boton comenzar
		botonsaltar.SetActive(true);//activa el boton saltar
			for(int i=0;i<abece.Length;i++)
			{//desactiva las letras rojas del abecedario
				Transform hijo=abece[i].transform.GetChild(0);
				TextMesh texto=hijo.GetComponent<TextMesh>();
				texto.GetComponent<Renderer>().enabled=false;
				abece[i].GetComponent<Renderer>().enabled=false;
				abece[i].GetComponent<Collider2D>().enabled=false;
				
			
			}
			// letras still holds the "temp" search from above, and those objects were just
			// destroyed in the same frame. Destroy takes effect only at the end of the frame, so
			// they can still be cloned here.
			for(int i=0;i<letras.Length;i++)
			{
				Vector3 pos=new Vector3(letras[i].transform.position.x,letras[i].transform.position.y,0);
				letras[i].GetComponent<Renderer>().GetComponent<Collider2D>().enabled=false;
				Transform copia=Instantiate(letras[i].transform,pos,Quaternion.identity) as Transform;
				copia.gameObject.tag="tempDados";
				copia.gameObject.GetComponent<Collider2D>().enabled=true;
				copia.GetComponent<Collider2D>().isTrigger=false; // no es sensor
				Transform hijo=copia.transform.GetChild(0);
				TextMesh texto=hijo.GetComponent<TextMesh>();
				texto.GetComponent<Renderer>().enabled=true;//verdadero los dados principales
				copia.GetComponent<Renderer>().enabled=true;

			}
			// cubosVacio reads letras, so it must run before letras is reassigned to "tempDados"
			// below.
			cubosVacio();
			letras=GameObject.FindGameObjectsWithTag("tempDados");
			StartCoroutine("sonidoLetras");
	}
	
	void Explota()
	{//explota
		// This stops the sonidoLetras coroutine, so the intro sounds do not keep playing during
		// play.
		StopAllCoroutines();
		GetComponent<explode>().explota();//ejecuta la explosion

	}
	void cubosVacio()
	{//se copia cada cubo blanco se pone en la posicion adecuada
			//mostrar los cubos de fondo blanco copiando el objeto padre
			//en este caso el cubo blanco
		for(int i=0;i<letras.Length;i++)
		{
		Vector3 pos=new Vector3(letras[i].transform.position.x,
		                        letras[i].transform.position.y,0);
		// This changes the prefab or template object itself, not only the copy.
		cubo.GetComponent<Collider2D>().isTrigger=false;
		propInstance =Instantiate(cubo,pos,Quaternion.identity) as Transform;
		// The copy takes the letter's name, and cuboCompare compares the first character of this
		// name.
		propInstance.gameObject.name=letras[i].name;
		propInstance.GetComponent<Collider2D>().enabled=false;//inicia todos apagados
		propInstance.GetComponent<Collider2D>().isTrigger=false;//no es sensor
		propInstance.gameObject.tag="temp";
		}
		
	}
	IEnumerator sonidoLetras()
	{//sonidos de cada letra
		int recor=0;
	while(recor<abecedario.Count)
		{//recorre el abecedario
			for(int i=0;i<letras.Length;i++)
			{//busca las letra del abc
				// Each letter waits 1.3 s before it animates; with 27 matches the intro runs about
				// 35 s.
				if(abecedario[recor].Equals(letras[i].name.Substring(0,1)))
				{
					
					//animacion de la letra
					yield return new WaitForSeconds(1.3f);
					letras[i].GetComponent<Animation>().Play();

					break;//para
				}
			}
			recor++;
		}
	}
	public void timmer()
	{
		cubosVacios=GameObject.FindGameObjectsWithTag("temp");
		if(tim)//inician todos los cubos
		{
			
			for(int i=0;i<cubosVacios.Length;i++)
			{//inicia todos los cubos vacios
				cubosVacios[i].GetComponent<Collider2D>().enabled=true;
				cubosVacios[i].GetComponent<Collider2D>().isTrigger=true;
			}
			//para los sonidos de las letras
			StopCoroutine("sonidoLetras");
		}
	}
	public void controlaFinJuego()
	{
		finalJuego=GameObject.FindGameObjectsWithTag("tempDados");
		// Two objects tagged "tempDados" remain when every letter has been placed; the comment
		// names them as the menu and stop objects.
		if(finalJuego.Length==2)//si solo queda el menu y el stop
		{
			letras=GameObject.FindGameObjectsWithTag("ordenAbc");
			
				for(int i=0;i<letras.Length;i++)
				{
				
				Vector3 vec=new Vector3(letras[i].transform.position.x,letras[i].transform.position.y,-3.79f);
				ParticleSystem efect=Instantiate(efecto,vec,Quaternion.identity) as ParticleSystem;
				efect.Play();
				}
				AudioSource.PlayClipAtPoint(voces[2],new Vector3(0,0,0));
			botonComenzar.SetActive(true);//activa el boton comenzar
			// The rename routes the button's next tap to the "repetir" case in botones.
			botonComenzar.name="repetir";
		}
	}

}

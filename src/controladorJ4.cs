/*
 * Holds the same round logic as controladorJ3 without any ad calls. It splits the "elementos"
 * objects by the active letter's name prefix and places one match plus three distinct others in
 * four slots. inicia must run for each round, after Awake has disabled letter taps and shown A.
 */
using UnityEngine;
using System.Collections.Generic;

public class controladorJ4 : MonoBehaviour {

	public GameObject letra;
	
	/// <summary>
	/// Only index 0 is used, to show A on wake.
	/// </summary>
	private List<string> abecedario = new List<string>();
	
	public GameObject[] elementos;
	
	private List<GameObject> objetosActivo = new List<GameObject>();
	private List<GameObject> objetosResto = new List<GameObject>();
	
	private List<int> objetosActivoNum = new List<int>();
	private List<int> objetosRestoNum = new List<int>();
	
	private List<int> obj = new List<int>();

	/// <summary>
	/// Filled once in Awake, so objects tagged "elementos" later never enter the split.
	/// </summary>
	private GameObject[] objetos;
	
	public AudioClip[] sonidos;
	public AudioClip[] sonidoLetras;
	public GameObject cuadrado;

	void Awake(){
		
		abecedario = new List<string>(new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
		
		objetos = GameObject.FindGameObjectsWithTag("elementos");
		
		ActDescLetra(false);
		
		TextMesh letraTxt = letra.GetComponent<TextMesh>();			
		letraTxt.text = abecedario[0];
		
		AudioSource.PlayClipAtPoint(sonidos[0], new Vector3(0,0,0));
		
	}
	
	/// <summary>
	/// Invoked by name, one second after inicia. The letter's position in the alphabet picks the
	/// sonidoLetras clip, with Ñ taking index 14.
	/// </summary>
	void sonidoLetra(){

		switch (eventoLetraj4.letraActiva.ToUpper())
		{
			case "A":
				AudioSource.PlayClipAtPoint(sonidoLetras[0], new Vector3(0,0,0));
				break;
			case "B":
				AudioSource.PlayClipAtPoint(sonidoLetras[1], new Vector3(0,0,0));
				break;
			case "C":
				AudioSource.PlayClipAtPoint(sonidoLetras[2], new Vector3(0,0,0));
				break;
			case "D":
				AudioSource.PlayClipAtPoint(sonidoLetras[3], new Vector3(0,0,0));
				break;
			case "E":
				AudioSource.PlayClipAtPoint(sonidoLetras[4], new Vector3(0,0,0));
				break;
			case "F":
				AudioSource.PlayClipAtPoint(sonidoLetras[5], new Vector3(0,0,0));
				break;
			case "G":
				AudioSource.PlayClipAtPoint(sonidoLetras[6], new Vector3(0,0,0));
				break;
			case "H":
				AudioSource.PlayClipAtPoint(sonidoLetras[7], new Vector3(0,0,0));
				break;
			case "I":
				AudioSource.PlayClipAtPoint(sonidoLetras[8], new Vector3(0,0,0));
				break;
			case "J":
				AudioSource.PlayClipAtPoint(sonidoLetras[9], new Vector3(0,0,0));
				break;
			case "K":
				AudioSource.PlayClipAtPoint(sonidoLetras[10], new Vector3(0,0,0));
				break;
			case "L":
				AudioSource.PlayClipAtPoint(sonidoLetras[11], new Vector3(0,0,0));
				break;
			case "M":
				AudioSource.PlayClipAtPoint(sonidoLetras[12], new Vector3(0,0,0));
				break;
			case "N":
				AudioSource.PlayClipAtPoint(sonidoLetras[13], new Vector3(0,0,0));
				break;
			case "Ñ":
				AudioSource.PlayClipAtPoint(sonidoLetras[14], new Vector3(0,0,0));
				break;
			case "O":
				AudioSource.PlayClipAtPoint(sonidoLetras[15], new Vector3(0,0,0));
				break;
			case "P":
				AudioSource.PlayClipAtPoint(sonidoLetras[16], new Vector3(0,0,0));
				break;
			case "Q":
				AudioSource.PlayClipAtPoint(sonidoLetras[17], new Vector3(0,0,0));
				break;
			case "R":
				AudioSource.PlayClipAtPoint(sonidoLetras[18], new Vector3(0,0,0));
				break;
			case "S":
				AudioSource.PlayClipAtPoint(sonidoLetras[19], new Vector3(0,0,0));
				break;
			case "T":
				AudioSource.PlayClipAtPoint(sonidoLetras[20], new Vector3(0,0,0));
				break;
			case "U":
				AudioSource.PlayClipAtPoint(sonidoLetras[21], new Vector3(0,0,0));
				break;
			case "V":
				AudioSource.PlayClipAtPoint(sonidoLetras[22], new Vector3(0,0,0));
				break;
			case "W":
				AudioSource.PlayClipAtPoint(sonidoLetras[23], new Vector3(0,0,0));
				break;
			case "X":
				AudioSource.PlayClipAtPoint(sonidoLetras[24], new Vector3(0,0,0));
				break;
			case "Y":
				AudioSource.PlayClipAtPoint(sonidoLetras[25], new Vector3(0,0,0));
				break;
			case "Z":
				AudioSource.PlayClipAtPoint(sonidoLetras[26], new Vector3(0,0,0));
				break;
		}	
	}
	
	public void inicia(){
		
		ActDescLetra(true);
		
		cuadrado.GetComponent<Renderer>().enabled = true;
		
		Invoke("sonidoLetra", 1);
		
		letra.GetComponent<Animation>().Play();
		
		// If any slot kept "temp" from the previous round, muestroElementos would skip it along
		// with the new one.
		for (int i=0;i<elementos.Length;i++)
		{			
			elementos[i].tag = "cubovacio";
		}
		
		eliminaClone();
		objetosActivo.Clear();
		objetosActivoNum.Clear();
		objetosResto.Clear();
		objetosRestoNum.Clear();
		
		int idActivo=0;
		int idResto=0;
		for (int j = 0; j < objetos.Length; j++)
		{
			// The prefix test is case-sensitive, e.g. with letraActiva "C" an object named "Casa"
			// goes to objetosActivo.
			if ((objetos[j].name).StartsWith(eventoLetraj4.letraActiva))
			{
				objetosActivo.Add(objetos[j]);
				objetosActivoNum.Add(idActivo);
				idActivo++;
			}
			else
			{
				objetosResto.Add( objetos[j]);
				objetosRestoNum.Add(idResto);
				idResto++;
			}
		}
		
		muestroElementos();
	}
	
	public void muestroElementos(){
		
		// This needs elementos to have at least four entries and objetosActivo to be non-empty,
		// since the chosen index must fall in 0..Count-1.
		int rand = Random.Range(0,4);
		
		Vector3 posicion = new Vector3(elementos[rand].transform.position.x, elementos[rand].transform.position.y,1);
				
		Transform new_prefab = Instantiate(objetosActivo[Random.Range(0,objetosActivoNum.Count)].transform, posicion, Quaternion.identity) as Transform;
		new_prefab.gameObject.tag = "clone"; 
		
		// This tag marks the slot already filled, so the loop below gives each of the other three
		// a non-matching copy.
		elementos[rand].tag = "temp";
		
		for(int i=0;i<4;i++)
		{
			if (!elementos[i].tag.Equals("temp"))
			{
				
				// The number drawn is removed from objetosRestoNum until inicia rebuilds the list,
				// which keeps the distractors distinct.
				int temp = numAleatorio(objetosRestoNum);
				
				posicion = new Vector3(elementos[i].transform.position.x, elementos[i].transform.position.y,1);
				
				new_prefab = Instantiate(objetosResto[temp].transform, posicion, Quaternion.identity) as Transform;
				new_prefab.gameObject.tag = "clone";
			}	
		}
		
	}
	
	/// <summary>
	/// Walks from the end and takes index n with chance 1/n, giving each element probability
	/// 1/Count. For [5,7], the value 7 is taken if Random.value ≤ 0.5, else 5 is taken with
	/// certainty. The chosen value is removed from the list, and -1 comes back when the list is
	/// empty.
	/// </summary>
	public int numAleatorio(List<int> list){
		
		float occurences = 1.0f;
		float probability = 0.0f;
		int position = -1;
		
		for (int index = list.Count; index > 0; index--){
		
			probability = occurences / index;
		
			if (Random.value <= probability)
			{
				position = list[index-1];
				list.RemoveAt(index-1);
				break;
			}
			
		}
		return position;
	}
	
	/// <summary>
	/// Destruction happens at the end of the frame, and only tagged objects whose names end in
	/// "(Clone)" are removed.
	/// </summary>
	public void eliminaClone(){
		
		GameObject[] objetos = GameObject.FindGameObjectsWithTag("clone");
		
		for (int i=0;i<objetos.Length;i++)
		{
			
			if (objetos[i].name.EndsWith("(Clone)"))
			{
				Destroy (objetos[i]);
			} 
			
		}

	}
	
	/// <summary>
	/// Toggles the 2D collider of each "letras" object, which controls whether letters respond to
	/// taps.
	/// </summary>
	public void ActDescLetra(bool valor){
		
		GameObject[] letras = GameObject.FindGameObjectsWithTag("letras");
		
		for (int i=0;i<letras.Length;i++)
		{
			letras[i].GetComponent<Collider2D>().enabled = valor;
		}
		
	}

}

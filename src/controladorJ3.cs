/*
 * Runs one round of a letter-matching game. It splits every object tagged "elementos" by whether
 * its name starts with the shared eventoLetraj4.letraActiva, then places one matching copy and
 * three non-matching copies into four slots. Awake leaves the letter colliders off and shows A.
 * Each call to inicia first clears the previous round's copies, then rebuilds the split and calls
 * muestroElementos. Ad calls on admob come before and after the new copies are placed.
 */
using UnityEngine;
using System.Collections.Generic;

public class controladorJ3 : MonoBehaviour {

	public GameObject letra;
	
	private List<string> abecedario = new List<string>();
	
	public GameObject[] elementos;
	
	/// <summary>
	/// Rebuilt by every inicia call. The Num lists hold 0..n-1, so a number drawn from
	/// objetosRestoNum is a valid index into objetosResto even after draws remove entries.
	/// </summary>
	private List<GameObject> objetosActivo = new List<GameObject>();
	private List<GameObject> objetosResto = new List<GameObject>();
	
	private List<int> objetosActivoNum = new List<int>();
	private List<int> objetosRestoNum = new List<int>();
	
	private List<int> obj = new List<int>();

	private GameObject[] objetos;
	
	public AudioClip[] sonidos;
	public AudioClip[] sonidoLetras;
	public GameObject cuadrado;

	public admobScript admob;

	void Awake(){
		
		abecedario = new List<string>(new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
		
		objetos = GameObject.FindGameObjectsWithTag("elementos");
		
		// Letters cannot be tapped until inicia switches their colliders back on.
		ActDescLetra(false);
		
		TextMesh letraTxt = letra.GetComponent<TextMesh>();			
		letraTxt.text = abecedario[0];
		
		AudioSource.PlayClipAtPoint(sonidos[0], new Vector3(0,0,0));		
	}
	
	/// <summary>
	/// Reached only through Invoke by its string name, so renaming it silently stops the sound.
	/// Indexes follow abecedario order: Ñ sits at 14, which moves O to 15 and Z to 26. Any other
	/// letter plays nothing.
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
			
		admob.ShowBanner();
		
		ActDescLetra(true);
		
		cuadrado.GetComponent<Renderer>().enabled = true;
		
		// The sound starts one second after this call, while the animation below starts at once.
		Invoke("sonidoLetra", 1);
		
		letra.GetComponent<Animation>().Play();
		
		// Every slot is retagged first because muestroElementos skips any slot tagged "temp", so a
		// tag left from the last round would leave a second slot empty.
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
			
		admob.ShowInterstitial();
	}
	
	public void muestroElementos(){
		
		// The integer Random.Range excludes 4. For example, rand 2 puts the match in slot 2 and
		// tags it "temp", and the loop fills slots 0, 1 and 3.
		int rand = Random.Range(0,4);
		
		Vector3 posicion = new Vector3(elementos[rand].transform.position.x, elementos[rand].transform.position.y,1);
				
		Transform new_prefab = Instantiate(objetosActivo[Random.Range(0,objetosActivoNum.Count)].transform, posicion, Quaternion.identity) as Transform;
		new_prefab.gameObject.tag = "clone"; 
		
		elementos[rand].tag = "temp";
		
		for(int i=0;i<4;i++)
		{
			if (!elementos[i].tag.Equals("temp"))
			{
				
				// Each draw removes its number from objetosRestoNum, so the three distractors
				// differ. This needs at least three entries per round.
				int temp = numAleatorio(objetosRestoNum);
				
				posicion = new Vector3(elementos[i].transform.position.x, elementos[i].transform.position.y,1);
				
				new_prefab = Instantiate(objetosResto[temp].transform, posicion, Quaternion.identity) as Transform;
				new_prefab.gameObject.tag = "clone";
			}	
		}
		
	}
	
	/// <summary>
	/// Removes and returns a uniformly chosen element, or returns -1 for an empty list. For
	/// [0,1,2,3], index 4 is taken with chance 1/4, index 3 with 3/4 × 1/3 = 1/4, and so on. At
	/// index 1 the chance is 1, so a non-empty list always yields a value.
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
	/// Unity appends "(Clone)" to instantiated names, so a scene object that is merely tagged
	/// "clone" survives.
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
	
	public void ActDescLetra(bool valor){
		
		GameObject[] letras = GameObject.FindGameObjectsWithTag("letras");
		
		for (int i=0;i<letras.Length;i++)
		{
			letras[i].GetComponent<Collider2D>().enabled = valor;
		}
		
	}

}

/*
 * Reacts to taps on the object it is attached to, choosing by tag or name. A "letras" letter
 * starts a round for itself. An object whose name starts with letraActiva is shown enlarged with
 * its caption and star particles. Another "clone" plays sonidos[2]. The buttons "sigLetra",
 * "comenzar" and "menu" advance the letter, start play or load the menu. The static letraActiva is
 * the state shared with the controller, whose inicia builds each round.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TouchScript.Gestures;

public class eventoLetraj4 : MonoBehaviour {

	public GameObject[] elementos;
	public GameObject botSigLetra;
	public AudioClip[] sonidos;
	
	private controladorJ3 contr;
	
	private MeshRenderer mesh;
	
	public static string letraActiva = "A";
	
	private List<string> abecedario = new List<string>();
	public ParticleSystem efecto_estrellas;
	
	public GameObject cuadrado;

	void Awake(){
		
		abecedario = new List<string>(new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" });
		
		// This needs a scene object named exactly "controladorJ3" carrying that component.
		contr = GameObject.Find("controladorJ3").GetComponent<controladorJ3>();
		
	}
	
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps one handler per gesture across enable
	/// cycles.
	/// </summary>
	private void OnEnable()
	{
		var tapGestures = GetComponents<TapGesture>();
		foreach (var tapGesture in tapGestures)
		{
			tapGesture.Tapped += tappedHandler;
		}
	}

	private void OnDisable()
	{
		var tapGestures = GetComponents<TapGesture>();
		foreach (var tapGesture in tapGestures)
		{
			tapGesture.Tapped -= tappedHandler;
		}
	}
	
	private void tappedHandler(object sender, EventArgs eventArgs)
	{
		
		// Checked before the name prefix, since a letter object's own name such as "B" would also
		// start with letraActiva.
		if (gameObject.tag.Equals("letras"))
		{
			elementos[0].GetComponent<Renderer>().enabled = true;
			
			botSigLetra.GetComponent<Renderer>().enabled = false;
			botSigLetra.GetComponent<Collider2D>().enabled = false;
			
			eliminaClone();

			TextMesh letra = elementos[0].GetComponent<TextMesh>();
			letra.text = check_mayus(gameObject.name.ToUpper());
			letraActiva = letra.text;
  			elementos[0].GetComponent<Animation>().Play();
						
			contr.inicia();
		}
		else if ((gameObject.name).StartsWith(letraActiva))
		{
			cuadrado.GetComponent<Renderer>().enabled = false;
			
			Vector3 posicion = new Vector3(0,2,1);	
			
			Transform temp_prefab = Instantiate(this.transform, posicion, Quaternion.identity) as Transform;
			temp_prefab.gameObject.tag = "temp"; 
			
			temp_prefab.localScale += new Vector3(0.5F, 0.5F, 0);
			AudioSource.PlayClipAtPoint(sonidos[0], new Vector3(0,0,1));
			// With its collider off, the enlarged copy cannot be tapped again.
			temp_prefab.GetComponent<Collider2D>().enabled = false;
			temp_prefab.GetComponent<AudioSource>().Play();
			
			Transform new_prefab = Instantiate(efecto_estrellas.transform, posicion, Quaternion.identity) as Transform;
			new_prefab.tag = "temp"; 
			new_prefab.GetComponent<ParticleSystem>().Play();
			
			Transform texto = temp_prefab.transform.GetChild(0);
			TextMesh nom = texto.GetComponent<TextMesh>();
			// Cuts the instance suffix: "Casa(Clone)" splits at '(' into "Casa", which becomes the
			// caption.
			string[] nombreSep = this.name.Split(new char [] {'('});
			
			nom.text = armaNombre(nombreSep[0]);
			nom.fontSize = 150;
						
			posicion = new Vector3(-2,-2.745102F,1);	
			
			texto.localPosition = posicion;
			
			posicion = new Vector3(-3.629908F, 1.997351F, 1);	
			
			temp_prefab = Instantiate(elementos[0].transform, posicion, Quaternion.identity) as Transform;
			temp_prefab.gameObject.tag = "temp";
			
			elementos[0].GetComponent<Renderer>().enabled = false;
			
			// Removes the round's "clone" copies, while the "temp" copies made here stay until the
			// next letter clears them.
			contr.eliminaClone();
			
			botSigLetra.GetComponent<Renderer>().enabled = true;
			botSigLetra.GetComponent<Collider2D>().enabled = true;
		}
		else if ((gameObject.tag).Equals("clone"))
		{
			AudioSource.PlayClipAtPoint(sonidos[2], new Vector3(0,0,0));
		}
		
		// This switch runs after the branches above, whichever of them ran.
		switch (gameObject.name)
		{
			case "sigLetra":
											
				elementos[0].GetComponent<Renderer>().enabled = true;
								
				GetComponent<Renderer>().enabled = false;
				GetComponent<Collider2D>().enabled = false;
			
				letraActiva = sigLetra(letraActiva);
								
				TextMesh letra = elementos[0].GetComponent<TextMesh>();			
				letra.text = check_mayus(letraActiva);
				
				elementos[0].GetComponent<Animation>().Play();
				
				eliminaClone();
										
				contr.inicia();
			break;
			case "comenzar":
				GetComponent<Renderer>().enabled = false;
				GetComponent<Collider2D>().enabled = false;
				
				contr.inicia();
			break;
			case "menu":
			
				Application.LoadLevel("menu");
			
			break;
		}
		
	}
	
	string armaNombre(string nom){
		
		string nombreNuevo = string.Empty;
		
		for (int j=0;j<nom.Length;j++)
		{
			nombreNuevo += nom.Substring(j,1);
		}
		
		return nombreNuevo;
		
	}
	
	void eliminaClone(){
		
		GameObject[] objetos = GameObject.FindGameObjectsWithTag("temp");
		
		for (int i=0;i<objetos.Length;i++)
		{
			
			if (objetos[i].name.EndsWith("(Clone)"))
			{
				Destroy (objetos[i]);
			} 
			
		}
		
	}
	
	string check_mayus(string letra){
		return letra.ToUpper();		
	}
	
	/// <summary>
	/// Returns the entry after letra, e.g. "N" gives "Ñ" and "Ñ" gives "O". "Z" wraps to "A", and a
	/// letter missing from abecedario gives null.
	/// </summary>
	string sigLetra(string letra) {
			
		for (int j=0;j<abecedario.Count;j++)
		{

			if (abecedario[j].Equals(letra))
			{	
				
				if (j<27 && !(letra.Equals("Z")))
				{
					return  abecedario[j+1];
				} else {
					return "A";
				}	

			}
		}
		
		return null;
	}
	
}

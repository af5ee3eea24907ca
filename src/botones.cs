using UnityEngine;
using TouchScript.Gestures;
using System.Collections.Generic;

/// <summary>
/// Handles taps on menu buttons by switching on the GameObject's own name, so renaming a button in
/// the scene changes what it does.
/// </summary>
public class botones : MonoBehaviour {
	GameObject[] abc;
	GameObject[] letras;
	controller gameController;
	GameObject[] temp;
	GameObject[] sonLetra;
	public AudioClip click;
	private Vector3 posSonido = new Vector3(0,0,0);
	private static Dictionary<string,int> aj;
	public static int sonidoLetra=0;

    void Awake ()
	{
		// The order of FindGameObjectsWithTag results is not guaranteed, yet abc[0] is treated as
		// lower case and abc[1] as upper case.
		abc=GameObject.FindGameObjectsWithTag("botonabc");
		sonLetra=GameObject.FindGameObjectsWithTag("sonidoLetras");
		gameController= GameObject.Find("gameControler").GetComponent<controller>();
		letras=GameObject.FindGameObjectsWithTag("letras");
	}  
	
	void OnEnable()
	{//le suscribe a los eventos de tacn
		foreach(TapGesture gesture in GetComponents<TapGesture>()) 
			gesture.Tapped += tappedHandler;
	}
	
	void OnDisable()
	{//desuscribe los toques
		foreach(TapGesture gesture in GetComponents<TapGesture>()) gesture.Tapped -= tappedHandler;
	}
	
	void tappedHandler(object sender, System.EventArgs eventArgs)
	{//verificacion del toque
		switch (this.name) 
{//switch del nombre de los botnes
            
            case "abcMinu":
			
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			abc[0].GetComponent<Renderer>().enabled=true;//activa el abc minuscula
			abc[0].GetComponent<Collider2D>().enabled=true;
			abc[1].GetComponent<Renderer>().enabled=false;//desactiva el abc mayscula spirte:off
			abc[1].GetComponent<Collider2D>().enabled=false;
			//buscar los dados
			letras=GameObject.FindGameObjectsWithTag("ordenAbc");
			temp=GameObject.FindGameObjectsWithTag("tempDados");//recorrer la letras que estan en letras y convertirlos a minusculas

			for (int i = 0; i < letras.Length; i++)//convertir esos dados a minusculas
			{
				
				// Equals(null) uses Unity's overloaded equality, so destroyed objects also count
				// as null here.
				if(!letras[i].Equals(null))//si no es nulo
				{
					TextMesh cambia = letras[i].transform.GetChild(0).GetComponent<TextMesh>();
					if (!cambia.Equals(null))
						cambia.text =cambia.text.ToLower();
					}
			}
			for (int i = 0; i < temp.Length; i++)//convertir esos dados a minusculas
			{
				TextMesh cambia = temp[i].transform.GetChild(0).GetComponent<TextMesh>();
				if (!cambia.Equals(null))
				cambia.text =cambia.text.ToLower();
			}
			break;
            case "abcMayu":
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			abc[1].GetComponent<Renderer>().enabled=true;//activa el abc mayuscula
			abc[1].GetComponent<Collider2D>().enabled=true;
			abc[0].GetComponent<Renderer>().enabled=false;//desactiva el abc minuscula off
			abc[0].GetComponent<Collider2D>().enabled=false;

			letras=GameObject.FindGameObjectsWithTag("ordenAbc");
			temp=GameObject.FindGameObjectsWithTag("tempDados");//recorrer la letras que estan en letras y convertirlos a mayusculas
			for (int i = 0; i < letras.Length; i++)//convertir esos dados a mayusculas
			{
				if(!letras[i].Equals(null))
				{
					TextMesh cambia = letras[i].transform.GetChild(0).GetComponent<TextMesh>();
					if (!cambia.Equals(null))
						cambia.text =cambia.text.ToUpper();
				}
			}
			for (int i = 0; i < temp.Length; i++)//convertir esos dados a mayusculas
			{
				TextMesh cambia = temp[i].transform.GetChild(0).GetComponent<TextMesh>();
				if (!cambia.Equals(null))
					cambia.text =cambia.text.ToUpper();
			}
			break;
            case "comenzar":
			//funcion comenzar
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			gameController.comenzarIntro();
			break;
            case "repetir":
			//funcion repetir
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			gameController.comenzarIntro();
			break;
            case "saltar":
			//funcion saltar la intro
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			// After 2.5 seconds the empty squares get their colliders; comenzarJuego starts the
			// explosion first.
			Invoke("enableColl",2.5f);//llama a la funcion enableColl
			gameController.comenzarJuego();
			break;
			
            case "abcnombre":
			//funcion sonido por nombre de letra
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			sonLetra[0].GetComponent<Renderer>().enabled=true;//del sonido de letra activado
			sonLetra[0].GetComponent<Collider2D>().enabled=true;
			sonLetra[1].GetComponent<Renderer>().enabled=false;//desactiva el sonido de nombre off
			sonLetra[1].GetComponent<Collider2D>().enabled=false;

			// sonidoLetra is static and is read elsewhere: 1 selects letter names, 0 selects
			// letter sounds.
			sonidoLetra=1;
			break;

			case "abcsonido":
			AudioSource.PlayClipAtPoint(click,posSonido);//sonido del botn
			sonLetra[1].GetComponent<Renderer>().enabled=true;//del sonido de nombre
			sonLetra[1].GetComponent<Collider2D>().enabled=true;
			sonLetra[0].GetComponent<Renderer>().enabled=false;//desactiva el sonido de letra
			sonLetra[0].GetComponent<Collider2D>().enabled=false;
			sonidoLetra=0;

			break;
		}
	}

	public void enableColl()
	{//activa los collider de objetos temporales
		gameController.tim=true;
		gameController.timmer();//inicio de subcontrol
		
		
	}
	
	
	
	

}

/*
 * Handles taps on the letter game's menu buttons, choosing the action by the tapped object's name.
 * The case buttons swap which of the two "botonabc" objects is visible and rewrite every "letras"
 * and "ordenAbc" text to lower or upper case, storing the choice in the static mayus that contacto
 * reads. The sound buttons store in the static sonidoLetra which clip set controllerG2 plays at
 * the end of a round. comenzar and siguiente hide themselves and start a game or the next round on
 * the controller.
 */
using UnityEngine;

public class botonesG2 : MonoBehaviour {

	/// <summary>
	/// Filled once in Awake. The case buttons index its first two entries, so the scene needs at
	/// least two objects with that tag.
	/// </summary>
	private GameObject[] abc;
	private GameObject[] letras;
	private controllerG2 controller;
	private GameObject[] temp;
	private GameObject[] sonLetra;
    public AudioClip intro;
    public AudioClip click;
    Vector3 posSonido = new Vector3(0, 0, 0);

    /// <summary>
    /// Read by controllerG2: 1 plays the letter-name clips and 0 the phonetic clips.
    /// </summary>
    public static int sonidoLetra = 1;
    /// <summary>
    /// Read by contacto to write a matched letter in the current case.
    /// </summary>
    public static bool mayus = true;

    void Awake () {
		abc = GameObject.FindGameObjectsWithTag ("botonabc");
		controller = GameObject.Find ("controlador").GetComponent<controllerG2>();
	}

	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps the handler attached only while this
	/// object is enabled, and re-enabling does not add it twice.
	/// </summary>
	void OnEnable()
	{
		foreach (TouchScript.Gestures.TapGesture tap in GetComponents<TouchScript.Gestures.TapGesture>())
			tap.Tapped += tappedHandler;
	}
		
	void OnDisable()
	{
		foreach (TouchScript.Gestures.TapGesture tap in GetComponents<TouchScript.Gestures.TapGesture>())
			tap.Tapped -= tappedHandler;
	}

    void tappedHandler(object sender, System.EventArgs eventArgs)
	{
		// Every button runs this same script, so the object's name selects the action; a name with
		// no case does nothing.
		switch (gameObject.name) {
		case "abcMinu":
			AudioSource.PlayClipAtPoint (click, posSonido);
			letras = GameObject.FindGameObjectsWithTag ("letras");
			abc [0].GetComponent<Renderer> ().enabled = true;
			abc [0].GetComponent<Collider2D> ().enabled = true;

			abc [1].GetComponent<Renderer> ().enabled = false;
			abc [1].GetComponent<Collider2D> ().enabled = false;

			// Both tag searches run on each tap, so objects added after Awake are included too.
			temp = GameObject.FindGameObjectsWithTag ("ordenAbc");

			for (int i = 0; i < letras.Length; i++) {
				if (!letras [i].Equals (null)) {
					TextMesh cambia = letras [i].GetComponent<TextMesh> ();
					if (!cambia.Equals (null)) {
						cambia.text = cambia.text.ToLower ();
					}
				}
			}

			for (int i = 0; i < temp.Length; i++) {
				TextMesh cambia = temp [i].GetComponent<TextMesh> ();
				if (!cambia.Equals (null)) {
					cambia.text = cambia.text.ToLower ();
				}
			}
                
                mayus = false;
			break;

        case "abcMayu":
            AudioSource.PlayClipAtPoint(click, posSonido);
			letras = GameObject.FindGameObjectsWithTag ("letras");
			abc [1].GetComponent<Renderer> ().enabled = true;
			abc [1].GetComponent<Collider2D> ().enabled = true;

			abc [0].GetComponent<Renderer> ().enabled = false;
			abc [0].GetComponent<Collider2D> ().enabled = false;

			temp = GameObject.FindGameObjectsWithTag ("ordenAbc");

			for (int i = 0; i < letras.Length; i++) {
				if (!letras [i].Equals (null)) {
					TextMesh cambia = letras [i].GetComponent<TextMesh> ();
					if (!cambia.Equals (null)) {
						cambia.text = cambia.text.ToUpper ();
					}
				}
			}

			for (int i = 0; i < temp.Length; i++) {
				TextMesh cambia = temp [i].GetComponent<TextMesh> ();
				if (!cambia.Equals (null)) {
					cambia.text = cambia.text.ToUpper ();
				}
			}
			mayus = true;
			break;

        case "comenzar":
                AudioSource.PlayClipAtPoint(intro, posSonido);
                GetComponent<Renderer> ().enabled = false;
			    GetComponent<Collider2D> ().enabled = false;
                // intentos is reset before comenzar so that a new game gets its full count of
                // rounds.
                controllerG2.intentos = 3;
                controller.comenzar ();
			break;

        case "siguiente":
                AudioSource.PlayClipAtPoint(click, posSonido);
                GetComponent<Renderer>().enabled = false;
                GetComponent<Collider2D>().enabled = false;
                controller.siguiente();
            break;

			case "abcnombre":
                AudioSource.PlayClipAtPoint(click, posSonido);
				sonLetra = GameObject.FindGameObjectsWithTag ("sonidoLetras");
				sonLetra [0].GetComponent<Renderer> ().enabled = true;
				sonLetra [0].GetComponent<Collider2D> ().enabled = true;

				sonLetra [1].GetComponent<Renderer> ().enabled = false;
				sonLetra [1].GetComponent<Collider2D> ().enabled = false;

				sonidoLetra = 1;
				break;

			case "abcsonido":
                AudioSource.PlayClipAtPoint(click, posSonido);
				sonLetra = GameObject.FindGameObjectsWithTag ("sonidoLetras");
				sonLetra [1].GetComponent<Renderer> ().enabled = true;
				sonLetra [1].GetComponent<Collider2D>().enabled = true;

				sonLetra [0].GetComponent<Renderer> ().enabled = false;
				sonLetra [0].GetComponent<Collider2D>().enabled = false;
				sonidoLetra = 0;
				break;
		}
	}
}

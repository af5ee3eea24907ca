/*
 * When a collider enters this box's trigger, its name is compared with the name of the box's
 * letter child. A match reveals the letter, calls the score methods, removes the letter from the
 * controller's pending list and destroys the bird's child. A miss plays the second clip and
 * reports it to the score bar. Either way the controller then checks whether the round is
 * finished.
 */
using UnityEngine;

public class contacto : MonoBehaviour {

	private controllerG2  contro;
	public AudioClip[] sonidos;
	private barraPuntage puntaje2;

	void Awake()
	{
		contro = GameObject.Find ("controlador").GetComponent<controllerG2>();
		puntaje2 = GameObject.Find ("puntaje").GetComponent<barraPuntage>();
		puntaje2.setBarra (11);
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
		Transform letraPajaro = coll.transform.GetChild (0);

		Transform letraCaja = transform.GetChild (0);
		TextMesh textoCaja = letraCaja.GetComponent<TextMesh> ();

		if (coll.name.Equals (letraCaja.name)) {
			AudioSource.PlayClipAtPoint (sonidos [0], new Vector3 (0, 0, 0));
			puntaje2.subePuntaje ();
			puntaje2.subePuntaje (true);
			if (!botonesG2.mayus) {
				textoCaja.text = letraCaja.name.ToLower ();
			} else {
				textoCaja.text = letraCaja.name.ToUpper ();
			}
			contro.sacoDelArreglo (letraCaja.name);
			Destroy (letraPajaro.gameObject);
		} else {
			AudioSource.PlayClipAtPoint (sonidos [1], new Vector3 (0, 0, 0));
			// restaPuntaje is only called while barraPuntage.cuenta is above zero.
			if (barraPuntage.cuenta > 0) {
				puntaje2.restaPuntaje ();
			}
			puntaje2.subePuntaje (false);
		}
		contro.check ();
	}
		


}

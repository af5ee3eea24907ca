using System.Linq;
using TouchScript.Gestures;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, as the scenes in the editor would hold them: only the objects
/// the scripts find or are handed, named and tagged as they look them up. Clips and art are blank,
/// named for what they are.
/// </summary>
static partial class Escenas {

	static readonly string[] abecedario = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

	public static void Registra () {
		Host.Register ("menu", Menu);
		Host.Register ("juego1", Juego1);
		Host.Register ("juego2", Juego2);
		Host.Register ("juego3", Juego3);
	}

	static void Menu () {
		foreach (string nombre in new[] { "Menu", "juegos" })
			Boton<touchMenu> (nombre, nombre == "Menu" ? -2 : 2, 0);
		GameObject calificar = Objeto ("Calificar", 0, 0);
		calificar.AddComponent<SpriteRenderer> ();
		calificar.SetActive (false);
		Objeto ("califica", 0, 0).AddComponent<califica> ().calificar = calificar;
		GameObject titulo = Objeto ("titulo", 0, 3);
		titulo.AddComponent<SpriteRenderer> ();
		titulo.AddComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -150);
		appear aparece = titulo.AddComponent<appear> ();
		aparece.distance = new Vector2 (0, 400);
		aparece.delay = 0.5f;
		Boton<sonido> ("sonido", 4, -3).AddComponent<AudioSource> ().clip = new AudioClip ("cancion_menu");
	}

	/// <summary>An object at (x, y), a child of padre where one is given.</summary>
	static GameObject Objeto (string nombre, float x, float y, string tag = "Untagged", GameObject padre = null) {
		GameObject objeto = new GameObject (nombre);
		objeto.tag = tag;
		if (padre != null)
			objeto.transform.parent = padre.transform;
		objeto.transform.localPosition = new Vector3 (x, y, 0);
		return objeto;
	}

	/// <summary>A sprite that touches reach: a SpriteRenderer and an enabled Collider2D.</summary>
	static GameObject Sprite (string nombre, float x, float y, string tag = "Untagged") {
		GameObject objeto = Objeto (nombre, x, y, tag);
		objeto.AddComponent<SpriteRenderer> ();
		objeto.AddComponent<Collider2D> ();
		return objeto;
	}

	/// <summary>A tappable sprite with its script and a TapGesture.</summary>
	static GameObject Boton<T> (string nombre, float x, float y, string tag = "Untagged") where T : MonoBehaviour, new() {
		GameObject boton = Sprite (nombre, x, y, tag);
		boton.AddComponent<T> ();
		boton.AddComponent<TapGesture> ();
		return boton;
	}

	/// <summary>A sprite that starts hidden: its renderer and collider off.</summary>
	static GameObject Oculta (GameObject objeto) {
		objeto.GetComponent<Renderer> ().enabled = false;
		objeto.GetComponent<Collider2D> ().enabled = false;
		return objeto;
	}

	/// <summary>A child showing text, with the renderer a TextMesh comes with.</summary>
	static TextMesh Texto (GameObject padre, string nombre, string texto, string tag = "Untagged") {
		GameObject hijo = Objeto (nombre, 0, 0, tag, padre);
		hijo.AddComponent<MeshRenderer> ();
		TextMesh malla = hijo.AddComponent<TextMesh> ();
		malla.text = texto;
		return malla;
	}

	static AudioClip[] Clips (params string[] nombres) {
		return nombres.Select (n => new AudioClip (n)).ToArray ();
	}

	/// <summary>27 clips in the alphabet's order, Ñ at 14.</summary>
	static AudioClip[] Letras (string prefijo) {
		return Clips (abecedario.Select (l => prefijo + "_" + l).ToArray ());
	}

	/// <summary>A sprite outside the scene, to be instantiated.</summary>
	static GameObject Prefab (string nombre, string tag = "Untagged") {
		GameObject prefab = Objeto (nombre, 0, 0, tag);
		prefab.AddComponent<SpriteRenderer> ();
		Host.Prefab (prefab);
		return prefab;
	}

	static ParticleSystem Efecto (string nombre, string tag = "Untagged") {
		return Prefab (nombre, tag).AddComponent<ParticleSystem> ();
	}
}

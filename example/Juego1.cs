/*
 * Builds the dice game: a controller object with its helper scripts, 27 letter dice over matching
 * red squares, paired toggle buttons, a cube prefab driven by cuboCompare, and the support, floor
 * and song objects, all handed to the controller's fields. The cube's fields are set after
 * Host.Prefab takes it out of the scene, and they still reach each instance because Instantiate
 * copies every component with its fields.
 */
using UnityEngine;

static partial class Escenas {

	/// <summary>The dice game: 27 letter dice to drag onto their squares.</summary>
	static void Juego1 () {
		// The menu and stop objects share the dice's tag "tempDados", as controlaFinJuego expects.
		foreach (string nombre in new[] { "menu", "salir" }) {
			GameObject boton = Objeto (nombre, nombre == "menu" ? -7 : 7, 4.5f, "tempDados");
			boton.AddComponent<SpriteRenderer> ();
			boton.AddComponent<Rigidbody2D> ().isKinematic = true;
			Texto (boton, "texto", nombre);
		}
		GameObject control = Objeto ("gameControler", 0, -1);
		controller juego = control.AddComponent<controller> ();
		explode explosion = control.AddComponent<explode> ();
		control.AddComponent<seguridadJ3> ();
		control.AddComponent<Collider2D> ();
		for (int i = 0; i < abecedario.Length; i++) {
			// Nine dice to a row, 1.6 apart, with rows 1.5 apart: die 10 ("K") sits in column 1,
			// row 1, so at (-4.8, 1.5), and "Z" (26) at (6.4, 0).
			GameObject dado = Sprite (abecedario[i], -6.4f + i % 9 * 1.6f, 3 - i / 9 * 1.5f, "dados");
			// The dice go on the UI layer, so Physics2D.OverlapCircleAll finds them only with a
			// mask that holds that layer.
			dado.layer = LayerMask.NameToLayer ("UI");
			dado.AddComponent<Rigidbody2D> ().isKinematic = true;
			dado.AddComponent<Animation> ();
			dado.AddComponent<touchLetter> ();
			Texto (dado, "texto", abecedario[i]);
			// Each red square takes its die's spot, is named "roja" plus the letter, is tagged
			// "abecedario" and shows the letter as text.
			Texto (Sprite ("roja" + abecedario[i], -6.4f + i % 9 * 1.6f, 3 - i / 9 * 1.5f, "abecedario"), "texto", abecedario[i]);
		}
		// Of each pair of buttons one starts hidden; abc[0] is "abcMayu" and sonLetra[0] "abcsonido".
		GameObject comenzar = Boton<botones> ("comenzar", 0, -3);
		GameObject saltar = Boton<botones> ("saltar", 3, -3);
		saltar.SetActive (false);
		GameObject[] botonesJuego = { comenzar, saltar, Oculta (Boton<botones> ("abcMayu", -5, -4, "botonabc")),
			Boton<botones> ("abcMinu", -5, -4, "botonabc"), Oculta (Boton<botones> ("abcsonido", -3, -4, "sonidoLetras")),
			Boton<botones> ("abcnombre", -3, -4, "sonidoLetras") };
		foreach (GameObject boton in botonesJuego)
			boton.GetComponent<botones> ().click = new AudioClip ("click");
		GameObject cubo = Sprite ("cubo", 0, 0);
		cuboCompare compara = cubo.AddComponent<cuboCompare> ();
		Texto (cubo, "texto", "");
		// Takes the cube and its text child out of the scene, so only its instances are found or
		// started.
		Host.Prefab (cubo);
		compara.efecto = Efecto ("efecto", "efecto");
		compara.gameController = juego;
		compara.sonidos = Clips ("correcto", "incorrecto");
		GameObject soporte = Objeto ("soporte", 0, -4.5f);
		soporte.AddComponent<Collider2D> ();
		explosion.soporte = soporte;
		GameObject contro = Objeto ("control", 0, -5);
		// Its collider starts off, so no touch or contact reaches it until a script enables it.
		contro.AddComponent<Collider2D> ().enabled = false;
		AudioSource cancion = Objeto ("cancion", 0, 0).AddComponent<AudioSource> ();
		cancion.clip = new AudioClip ("abecedario");
		GameObject piso = Objeto ("piso", 0, -6);
		piso.AddComponent<Collider2D> ().isTrigger = true;
		piso.AddComponent<contac> ();
		Sprite ("suelo", 0, -6.5f);
		juego.voces = Clips ("instrucciones", "comenzar", "felicitaciones");
		juego.cubo = cubo.transform;
		juego.botonComenzar = comenzar;
		juego.botonsaltar = saltar;
		juego.sonidoabec = cancion;
		juego.contro = contro;
		juego.efecto = compara.efecto;
		juego.admob = Objeto ("admob", 0, 0).AddComponent<admobScript> ();
	}
}

/*
 * Builds the birds game: a controllerG2 holding the letter names and sounds, a score bar with its
 * star prefabs, seven trigger boxes in a row, a bird prefab that carries a letter on a joint and
 * has a propeller, and the paired toggle buttons, all wired into the controller.
 */
using System.Collections.Generic;
using TouchScript.Gestures;
using UnityEngine;

static partial class Escenas {

	/// <summary>The birds game: birds bring letters to drop into the seven boxes.</summary>
	static void Juego2 () {
		GameObject control = Objeto ("controlador", 0, 0);
		controllerG2 juego = control.AddComponent<controllerG2> ();
		control.AddComponent<seguridadJ3> ();
		juego.sonidoLetra = Letras ("nombre");
		juego.sonidoFonLetra = Letras ("fonema");
		Objeto ("barra", -3, 4).AddComponent<SpriteRenderer> ();
		barraPuntage puntaje = Objeto ("puntaje", 0, 4).AddComponent<barraPuntage> ();
		puntaje.estrellas = new List<float> ();
		GameObject panel = Objeto ("panel", 0, -1);
		panel.AddComponent<SpriteRenderer> ().enabled = false;
		// The scene's hidden panel comes first, then the star and grey star prefabs, both tagged
		// "clone".
		puntaje.panel_puntaje = new[] { panel, Prefab ("estrella", "clone"), Prefab ("estrellaGris", "clone") };
		puntaje.efecto = Efecto ("efecto");
		puntaje.sonidos = Clips ("bien", "muy_bien", "excelente", "mal");
		juego.caja = new GameObject[7];
		for (int i = 0; i < juego.caja.Length; i++) {
			// Boxes are 1.5 apart starting from x -4.5: caja1 at -4.5, caja4 at 0, caja7 at 4.5;
			// each has a text child tagged "ordenAbc".
			GameObject caja = Objeto ("caja" + (i + 1), -4.5f + i * 1.5f, -3);
			caja.AddComponent<SpriteRenderer> ();
			caja.AddComponent<Collider2D> ().isTrigger = true;
			caja.AddComponent<Animation> ();
			caja.AddComponent<contacto> ().sonidos = Clips ("correcto", "incorrecto");
			Texto (caja, "letra", "", "ordenAbc");
			juego.caja[i] = caja;
		}
		GameObject pajaro = Sprite ("pajaro", 12, 1.5f);
		pajaro.AddComponent<Rigidbody2D> ();
		pajaro.AddComponent<AudioSource> ().clip = new AudioClip ("pajaro");
		pajaro.AddComponent<TapGesture> ();
		pajaro.AddComponent<tapPajaro> ();
		// The letter hangs one unit below the bird, and its text child is tagged "letras".
		GameObject letra = Objeto ("letra", 0, -1, "Untagged", pajaro);
		letra.AddComponent<Collider2D> ();
		letra.AddComponent<DistanceJoint2D> ();
		Texto (letra, "texto", "", "letras");
		GameObject helice = Objeto ("helice", 0, 0.5f, "Untagged", pajaro);
		helice.AddComponent<Rigidbody2D> ();
		helice.AddComponent<helices> ().velocidad = 5;
		// Also takes the letter and propeller children out of the scene, so only instances of the
		// whole bird are in play.
		Host.Prefab (pajaro);
		juego.pajaro = pajaro;
		juego.botonComenzar = Boton<botonesG2> ("comenzar", 0, 0);
		// siguiente shares comenzar's spot and starts hidden.
		juego.botonSig = Oculta (Boton<botonesG2> ("siguiente", 0, 0));
		GameObject[] botonesJuego = { juego.botonComenzar, juego.botonSig, Oculta (Boton<botonesG2> ("abcMayu", -5, -4.5f, "botonabc")),
			Boton<botonesG2> ("abcMinu", -5, -4.5f, "botonabc"), Oculta (Boton<botonesG2> ("abcsonido", -3, -4.5f, "sonidoLetras")),
			Boton<botonesG2> ("abcnombre", -3, -4.5f, "sonidoLetras") };
		foreach (GameObject boton in botonesJuego) {
			boton.GetComponent<botonesG2> ().click = new AudioClip ("click");
			boton.GetComponent<botonesG2> ().intro = new AudioClip ("intro");
		}
		juego.admob = Objeto ("admob", 0, 0).AddComponent<admobScript> ();
	}
}

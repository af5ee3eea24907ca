/*
 * Builds the pictures game: a controladorJ3 with letter sounds, a letter display, four empty
 * places and a hidden square, then a tappable picture for each word, a button for each letter, and
 * comenzar, menu and a hidden sigLetra button, all carrying eventoLetraj4. A final pass gives
 * every such script the same letter, sigLetra, square and star effect.
 */
using System.Linq;
using UnityEngine;

static partial class Escenas {

	/// <summary>A picture for each letter, named for its word.</summary>
	static readonly string[] palabras = { "Abeja", "Barco", "Casa", "Dado", "Elefante", "Foca", "Gato", "Helado", "Iglesia",
		"Jirafa", "Koala", "Luna", "Mano", "Nube", "Ñandú", "Oso", "Pato", "Queso", "Ratón", "Sol", "Tigre", "Uva", "Vaca",
		"Wafle", "Xilófono", "Yate", "Zapato" };

	/// <summary>The pictures game: four pictures, one starting with the active letter.</summary>
	static void Juego3 () {
		GameObject control = Objeto ("controladorJ3", 0, 0);
		controladorJ3 juego = control.AddComponent<controladorJ3> ();
		juego.sonidos = Clips ("bienvenida");
		juego.sonidoLetras = Letras ("letra");
		GameObject letra = Objeto ("letra", -4, 2);
		letra.AddComponent<MeshRenderer> ();
		letra.AddComponent<TextMesh> ();
		letra.AddComponent<Animation> ();
		juego.letra = letra;
		juego.elementos = new GameObject[4];
		// Places are 3 apart: lugar1 at x -4.5 up to lugar4 at 4.5.
		for (int i = 0; i < 4; i++)
			juego.elementos[i] = Objeto ("lugar" + (i + 1), -4.5f + i * 3, -1.5f);
		juego.cuadrado = Objeto ("cuadrado", 0, 2);
		juego.cuadrado.AddComponent<SpriteRenderer> ().enabled = false;
		ParticleSystem estrellas = Efecto ("estrellas");
		HT_SetParticleSortingLayer capa = estrellas.gameObject.AddComponent<HT_SetParticleSortingLayer> ();
		capa.sortingLayerName = "Frente";
		capa.sortingOrder = 5;
		GameObject sigLetra = Oculta (Boton<eventoLetraj4> ("sigLetra", 5, 2));
		foreach (string palabra in palabras) {
			// Pictures wait at x 20, tagged "elementos", and each plays the clip named for its
			// word.
			GameObject dibujo = Boton<eventoLetraj4> (palabra, 20, 0, "elementos");
			dibujo.AddComponent<AudioSource> ().clip = new AudioClip (palabra);
			Texto (dibujo, "nombre", "");
		}
		// Letter buttons are 0.5 apart: A at -6.5, Ñ (14) at 0.5, Z (26) at 6.5.
		for (int i = 0; i < abecedario.Length; i++)
			Boton<eventoLetraj4> (abecedario[i], -6.5f + i * 0.5f, -4.5f, "letras");
		Boton<eventoLetraj4> ("comenzar", 0, 0);
		Boton<eventoLetraj4> ("menu", 6, 4);
		// Runs after every button is built, so each one is wired, the hidden sigLetra included.
		// Objects without the script give null, which the Where drops. Each script gets its own
		// sound array.
		foreach (eventoLetraj4 evento in Host.Objects.Select (g => g.GetComponent<eventoLetraj4> ()).Where (e => e)) {
			evento.elementos = new[] { letra };
			evento.botSigLetra = sigLetra;
			evento.sonidos = Clips ("correcto", "click", "incorrecto");
			evento.efecto_estrellas = estrellas;
			evento.cuadrado = juego.cuadrado;
		}
		juego.admob = Objeto ("admob", 0, 0).AddComponent<admobScript> ();
	}
}

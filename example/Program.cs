using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start. It does the engine's part: registers the scenes, loads "menu", then turns each typed
/// line into touches, contacts or frames, until input ends.
/// </summary>
public static class Program {

	const string ayuda = "commands: load SCENE | tap NAME | drag NAME TARGET | drop NAME TARGET | send NAME METHOD | wait SECONDS | look";

	static Program () {
		Escenas.Registra ();
	}

	public static void Main () {
		Comando ("load menu");
		string linea;
		while ((linea = Console.ReadLine ()) != null)
			Comando (linea);
	}

	/// <summary>Runs one typed command; each command ends its frame.</summary>
	public static void Comando (string linea) {
		string[] p = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject objeto = null, destino = null;
		float segundos;
		switch (p.Length == 0 ? "" : p[0] + p.Length) {
		case "load2":
			Application.LoadLevel (p[1]);
			break;
		case "tap2":
			if (Alcanza (p[1], true, out objeto)) {
				objeto.SendMessage ("OnMouseDown");
				objeto.SendMessage ("OnMouseUp");
				objeto.SendMessage ("OnMouseUpAsButton");
			}
			break;
		case "drag3":
			if (Alcanza (p[1], true, out objeto) && Alcanza (p[2], false, out destino)) {
				objeto.SendMessage ("OnMouseDown");
				destino.SendMessage ("OnTriggerEnter2D", objeto.GetComponent<Collider2D> ());
				objeto.SendMessage ("OnMouseUp");
			}
			break;
		case "drop3":
			if (Alcanza (p[1], true, out objeto) && Alcanza (p[2], false, out destino))
				destino.SendMessage ("OnTriggerEnter2D", objeto.GetComponent<Collider2D> ());
			break;
		case "send3":
			objeto = GameObject.Find (p[1]);
			if (objeto)
				objeto.SendMessage (p[2]);
			else
				Console.WriteLine ("missed: no active " + p[1]);
			break;
		case "wait2":
			if (float.TryParse (p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out segundos))
				Host.Wait (segundos);
			else
				Console.WriteLine (ayuda);
			return;
		case "look1":
			Mira ();
			break;
		default:
			Console.WriteLine (ayuda);
			return;
		}
		Host.Frame ();
	}

	/// <summary>
	/// A touch or contact reaches the newest active object of that name whose Collider2D is enabled;
	/// what is touched or moved must also show: an enabled renderer on it or on one of its children.
	/// </summary>
	static bool Alcanza (string nombre, bool muestra, out GameObject objeto) {
		objeto = Host.Objects.Reverse ().FirstOrDefault (g => g.name == nombre && g.activeInHierarchy
			&& g.GetComponent<Collider2D> () && g.GetComponent<Collider2D> ().enabled
			&& (!muestra || Muestra (g) || Enumerable.Range (0, g.transform.childCount).Any (i => Muestra (g.transform.GetChild (i).gameObject))));
		if (!objeto)
			Console.WriteLine ("missed: no touchable " + nombre);
		return objeto;
	}

	static bool Muestra (GameObject objeto) {
		return objeto.GetComponent<Renderer> () && objeto.GetComponent<Renderer> ().enabled;
	}

	/// <summary>
	/// Each active object with a visible renderer: name, text, position, or a RectTransform's anchoredPosition.
	/// An empty text shows nothing.
	/// </summary>
	static void Mira () {
		foreach (GameObject g in Host.Objects.Where (g => g.activeInHierarchy && Muestra (g))) {
			TextMesh texto = g.GetComponent<TextMesh> ();
			if (g.GetComponent<RectTransform> ())
				Console.WriteLine (g.name + " " + g.GetComponent<RectTransform> ().anchoredPosition);
			else if (!texto)
				Console.WriteLine (g.name + " " + g.transform.position);
			else if (texto.text != "")
				Console.WriteLine (g.name + " \"" + texto.text + "\" " + g.transform.position);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Types commands into the example program and reads what it prints.</summary>
static class Juego {

	static Juego () {
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "abecedario-tests-PlayerPrefs.txt");
	}

	public static string Corre (params string[] lineas) {
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter ();
		Console.SetOut (salida);
		try {
			foreach (string linea in lineas)
				Program.Comando (linea);
		} finally {
			Console.SetOut (antes);
		}
		Assert.DoesNotContain ("[error]", salida.ToString ());
		return salida.ToString ();
	}

	public static void BorraPreferencias () {
		File.Delete (PlayerPrefs.path);
	}

	public static GameObject[] ConTag (string tag) {
		return GameObject.FindGameObjectsWithTag (tag);
	}

	public static T De<T> (string nombre) where T : Component {
		return GameObject.Find (nombre).GetComponent<T> ();
	}

	public static string Texto (GameObject objeto) {
		return objeto.transform.GetChild (0).GetComponent<TextMesh> ().text;
	}

	public static bool Visible (string nombre) {
		return De<Renderer> (nombre).enabled && De<Collider2D> (nombre).enabled;
	}

	/// <summary>The lines that start with the prefix, without it.</summary>
	public static string[] Lineas (string salida, string prefijo) {
		return salida.Split ('\n').Select (l => l.TrimEnd ('\r')).Where (l => l.StartsWith (prefijo)).Select (l => l.Substring (prefijo.Length)).ToArray ();
	}
}

/*
 * Tests of the picture game (juego3): after comenzar, four pictures tagged clone are shown, and
 * exactly one has a name that starts with the letter in the static eventoLetraj4.letraActiva.
 * Correcta and Incorrecta pick the right picture and a wrong one from those, and the tests tap
 * them and read the printed sounds, ads and particles, the enlarged copy and the letter buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

public class DibujosTests {

	static GameObject[] Opciones () {
		return ConTag ("clone");
	}

	static GameObject Correcta () {
		// Single makes a test fail if no picture, or more than one, starts with the active letter.
		return Opciones ().Single (g => g.name.StartsWith (eventoLetraj4.letraActiva));
	}

	static string Incorrecta () {
		return Opciones ().First (g => !g.name.StartsWith (eventoLetraj4.letraActiva)).name;
	}

	[Fact]
	public void ComenzarShowsFourPicturesOneForTheLetterAndItsSoundASecondLater () {
		string salida = Corre ("load juego3");
		Assert.Contains ("[ad] banner shown", salida);
		salida = Corre ("tap comenzar");
		Assert.Equal (4, Opciones ().Length);
		// Four distinct x positions means no two pictures overlap in place.
		Assert.Equal (4, Opciones ().Select (g => g.transform.position.x).Distinct ().Count ());
		Assert.NotNull (Correcta ());
		// The interstitial line must be followed directly by the opened, closing and closed
		// handler messages, in that order.
		Assert.Equal (new[] { "[ad] interstitial shown", "HandleInterstitialOpened event received", "HandleInterstitialClosing event received",
			"HandleInterstitialClosed event received" }, Lineas (salida, "").SkipWhile (l => !l.StartsWith ("[ad] interstitial")).Take (4));
		// The letter's sound must not play at once; it comes during the following second.
		Assert.DoesNotContain ("[sound] letra_", salida);
		Assert.Contains ("[sound] letra_" + eventoLetraj4.letraActiva, Corre ("wait 1"));
		salida = Corre ("tap " + Correcta ().name, "tap sigLetra");
		// On sigLetra the interstitial is reported not ready, so a second ad is not shown.
		Assert.Contains ("Interstitial is not ready yet.", salida);
		Assert.DoesNotContain ("[ad] interstitial shown", salida);
	}

	[Fact]
	public void TheRightPictureIsShownEnlargedWithItsNameAndStars () {
		Corre ("load juego3", "tap comenzar");
		string palabra = Correcta ().name.Replace ("(Clone)", "");
		string salida = Corre ("tap " + palabra + "(Clone)");
		// The enlarged copy is cloned from the clone, so "(Clone)" appears twice in its name.
		GameObject grande = GameObject.Find (palabra + "(Clone)(Clone)");
		Assert.Equal ("temp", grande.tag);
		Assert.Equal (1.5f, grande.transform.localScale.x);
		Assert.Equal (palabra, Texto (grande));
		Assert.Equal (150, grande.transform.GetChild (0).GetComponent<TextMesh> ().fontSize);
		Assert.Contains ("[sound] correcto", salida);
		Assert.Contains ("[sound] " + palabra, salida);
		Assert.Contains ("[particles] estrellas(Clone)", salida);
		Assert.True (Visible ("sigLetra"));
		// Once the right picture is picked, all four options are gone.
		Assert.Empty (Opciones ());
		Renderer estrellas = De<Renderer> ("estrellas(Clone)");
		Assert.Equal ("Frente", estrellas.sortingLayerName);
		Assert.Equal (5, estrellas.sortingOrder);
	}

	[Fact]
	public void AWrongPictureSoundsWrong () {
		Corre ("load juego3", "tap comenzar");
		Assert.Contains ("[sound] incorrecto", Corre ("tap " + Incorrecta ()));
		Assert.Equal (4, Opciones ().Length);
	}

	[Fact]
	public void SigLetraPlaysTheNextLetterAndAfterZComesA () {
		// Tapping Y starts Y's round, so the next sigLetra must give Z, and the one after must
		// wrap round to A.
		Corre ("load juego3", "tap comenzar", "tap Y");
		Corre ("tap " + Correcta ().name, "tap sigLetra");
		Assert.Equal ("Z", eventoLetraj4.letraActiva);
		Assert.Equal ("Z", De<TextMesh> ("letra").text);
		Assert.False (Visible ("sigLetra"));
		Assert.NotNull (Correcta ());
		Corre ("tap " + Correcta ().name, "tap sigLetra");
		Assert.Equal ("A", eventoLetraj4.letraActiva);
		// A's picture is Abeja.
		Assert.Equal ("Abeja(Clone)", Correcta ().name);
	}

	[Fact]
	public void ALetterButtonStartsThatLettersRoundOnlyOnceARoundHasBegun () {
		// Before comenzar, tapping the Ñ button prints a line with "missed".
		Assert.Contains ("missed", Corre ("load juego3", "tap Ñ"));
		Corre ("tap comenzar", "tap Ñ");
		Assert.Equal ("Ñ", eventoLetraj4.letraActiva);
		Assert.Equal ("Ñ", De<TextMesh> ("letra").text);
		// Ñ's picture is Ñandú, and its sound still waits one second.
		Assert.Equal ("Ñandú(Clone)", Correcta ().name);
		Assert.Contains ("[sound] letra_Ñ", Corre ("wait 1"));
	}

	[Fact]
	public void MenuLoadsTheMenuScene () {
		Assert.Contains ("[scene] menu", Corre ("load juego3", "tap menu"));
	}
}

/*
 * Tests of the menu scene: its buttons load scenes, a rating prompt named Calificar depends on a
 * launch count saved through PlayerPrefs, and titulo slides in. The prompt tests delete the
 * preferences file first, so the count starts from zero.
 */
using UnityEngine;
using Xunit;
using static Juego;

public class MenuTests {

	[Fact]
	public void TappingMenuAndJuegosLoadsTheirScenes () {
		Assert.Contains ("[scene] AlphabetMenu", Corre ("load menu", "tap Menu"));
		Assert.Contains ("[scene] Juegos (nothing registers it: empty)", Corre ("load menu", "tap juegos"));
	}

	[Fact]
	public void PastSixLaunchesThePromptShowsAndCalSiHidesItForGood () {
		BorraPreferencias ();
		// Seven loads leave the prompt hidden; the eighth shows it.
		for (int i = 0; i < 7; i++)
			Corre ("load menu");
		Assert.Null (GameObject.Find ("Calificar"));
		Corre ("load menu");
		Assert.NotNull (GameObject.Find ("Calificar"));
		// calSi opens the store page and hides the prompt, and later loads do not bring it back.
		Assert.Contains ("[url] market://details?id=", Corre ("send califica calSi"));
		Assert.Null (GameObject.Find ("Calificar"));
		Corre ("load menu");
		Assert.Null (GameObject.Find ("Calificar"));
	}

	[Fact]
	public void CalNoHidesThePromptAndStartsTheCountAgain () {
		BorraPreferencias ();
		// Eight loads show the prompt; after calNo, seven more loads stay hidden and the eighth
		// shows it again, so the count was reset.
		for (int i = 0; i < 8; i++)
			Corre ("load menu");
		Corre ("send califica calNo");
		Assert.Null (GameObject.Find ("Calificar"));
		for (int i = 0; i < 7; i++)
			Corre ("load menu");
		Assert.Null (GameObject.Find ("Calificar"));
		Corre ("load menu");
		Assert.NotNull (GameObject.Find ("Calificar"));
	}

	[Fact]
	public void AppearSlidesInFromItsOffsetAfterItsDelayEachTimeItIsEnabled () {
		// At 0.4 s titulo is still at its offset, y 250; 4 s later it rests at y -150.
		Assert.Contains ("titulo (0.00, 250.00)", Corre ("load menu", "wait 0.4", "look"));
		Assert.Contains ("titulo (0.00, -150.00)", Corre ("wait 4", "look"));
		RectTransform titulo = De<RectTransform> ("titulo");
		titulo.gameObject.SetActive (false);
		titulo.gameObject.SetActive (true);
		// Turning the object off and on puts it back at its offset at once, and the slide then
		// runs again; the end position is checked only to one decimal place.
		Assert.Equal (250, titulo.anchoredPosition.y, 3);
		Corre ("wait 4");
		Assert.Equal (-150, titulo.anchoredPosition.y, 1);
	}

	[Fact]
	public void TappingSonidoPlaysItsAudioSource () {
		Assert.Contains ("[sound] cancion_menu", Corre ("load menu", "tap sonido"));
	}
}

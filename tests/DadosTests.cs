/*
 * Tests of the first game (juego1), driven by command lines through Corre, which also fails a test
 * whenever the output holds an "[error]" line. Most tests load the scene, tap comenzar and,
 * through Salta, jump so the dice scatter and the squares start taking contacts. The checks then
 * read the engine's global state: objects found by tag or name, their positions, bodies and
 * colliders, and the printed "[sound]", "[ad]", "[particles]" and "[animation]" lines. Dice clones
 * are named after their letter plus "(Clone)", and each square is named after its bare letter.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

public class DadosTests {

	/// <summary>
	/// The 27 letters in order, Ñ included; names of dice clones, squares and expected animation
	/// lines are all built from this list.
	/// </summary>
	static readonly string[] abecedario = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "Ñ", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

	/// <summary>The intro, the jump and 2.5 s more, so that the squares take contacts.</summary>
	static string Salta () {
		return Corre ("load juego1", "tap comenzar", "tap saltar", "wait 2.5");
	}

	[Fact]
	public void ComenzarCopiesTheDiceMakesTheSquaresAndAnimatesTheLettersInOrder () {
		string salida = Corre ("load juego1", "tap comenzar");
		// The tempDados tag holds the menu and salir buttons first and then one die clone per
		// letter, in alphabet order.
		Assert.Equal (new[] { "menu", "salir" }.Concat (abecedario.Select (l => l + "(Clone)")), ConTag ("tempDados").Select (g => g.name));
		Assert.Equal (abecedario, ConTag ("temp").Select (g => g.name));
		// Each square tagged temp must sit exactly where the dados object of the same name stands.
		Assert.All (ConTag ("temp"), g => Assert.Equal (ConTag ("dados").First (d => d.name == g.name).transform.position, g.transform.position));
		Assert.Contains ("[sound] abecedario in 2 s", salida);
		Assert.Contains ("[ad] banner shown", salida);
		Assert.False (GameObject.Find ("comenzar"));
		// 36 s is enough for every letter's animation to print, and the lines must come in
		// alphabet order.
		salida = Corre ("wait 36");
		Assert.Equal (abecedario.Select (l => l + "(Clone)"), Lineas (salida, "[animation] "));
	}

	[Fact]
	public void SaltarPushesTheDiceAwayAndTheSquaresTakeContactsTwoAndAHalfSecondsLater () {
		// 2.4 s stops just short of the 2.5 s mark, so the squares' colliders must still be off
		// here.
		string salida = Corre ("load juego1", "tap comenzar", "tap saltar", "wait 2.4");
		Assert.Contains ("[sound stops] abecedario", salida);
		Assert.Contains ("[ad] interstitial shown", salida);
		Assert.All (ConTag ("tempDados"), g => Assert.False (g.GetComponent<Rigidbody2D> ().isKinematic));
		Vector3 centro = GameObject.Find ("gameControler").transform.position;
		// The expected speed is power times one 0.02 s physics step; with a power of 100, for
		// example, each die would move at 2 units per second.
		float fuerza = De<explode> ("gameControler").power * Time.fixedDeltaTime;
		// Skip(2) leaves out menu and salir, which share the tempDados tag but are not pushed.
		foreach (GameObject dado in ConTag ("tempDados").Skip (2)) {
			Rigidbody2D cuerpo = dado.GetComponent<Rigidbody2D> ();
			// The push points straight away from gameControler, so each velocity component is the
			// unit direction scaled by fuerza, checked to 2 decimal places.
			Vector3 lejos = (dado.transform.position - centro).normalized;
			Assert.Equal (lejos.x * fuerza, cuerpo.velocity.x, 2);
			Assert.Equal (lejos.y * fuerza, cuerpo.velocity.y, 2);
		}
		Assert.All (ConTag ("temp"), g => Assert.False (g.GetComponent<Collider2D> ().enabled));
		// After 0.2 s more, 2.6 s from the jump, every square's collider is on and works as a
		// trigger.
		Corre ("wait 0.2");
		Assert.All (ConTag ("temp"), g => Assert.True (g.GetComponent<Collider2D> ().enabled && g.GetComponent<Collider2D> ().isTrigger));
	}

	[Fact]
	public void ADieCountsOnlyOnItsOwnSquareAndWhilePressed () {
		Salta ();
		// A plain drop onto its own square gives no sound at all; only a die held in a drag is
		// counted.
		Assert.Empty (Lineas (Corre ("drop A(Clone) A"), "[sound] "));
		string salida = Corre ("drag A(Clone) A");
		Assert.Contains ("[sound] correcto", salida);
		Assert.Contains ("[particles] efecto(Clone)", salida);
		// A placed die moves to the ordenAbc tag, and its square drops out of the temp tag.
		Assert.Equal ("ordenAbc", GameObject.Find ("A(Clone)").tag);
		Assert.DoesNotContain (ConTag ("temp"), g => g.name == "A");
		// A die on another letter's square sounds incorrecto and keeps its tempDados tag.
		Assert.Contains ("[sound] incorrecto", Corre ("drag C(Clone) D"));
		Assert.Equal ("tempDados", GameObject.Find ("C(Clone)").tag);
	}

	[Fact]
	public void AllTwentySevenPlacedEndTheGameAndRepetirStartsTheIntroAgain () {
		Salta ();
		// Take(26) places A through Y, so the game must not end before Z.
		foreach (string letra in abecedario.Take (26))
			Corre ("drag " + letra + "(Clone) " + letra);
		Assert.False (GameObject.Find ("repetir"));
		string salida = Corre ("drag Z(Clone) Z");
		Assert.Contains ("[sound] felicitaciones", salida);
		// One effect for the last die, then one for each placed die and each placed square.
		Assert.Equal (55, Lineas (salida, "[particles] ").Length);
		Assert.True (GameObject.Find ("repetir"));
		salida = Corre ("tap repetir");
		Assert.Contains ("[sound] abecedario in 2 s", salida);
		// 29 is menu and salir plus 27 fresh dice, and all 27 squares are back under temp.
		Assert.Equal (29, ConTag ("tempDados").Length);
		Assert.Equal (27, ConTag ("temp").Length);
		// The dice placed in the last game no longer carry ordenAbc after repetir.
		Assert.DoesNotContain (ConTag ("ordenAbc"), g => g.name.EndsWith ("(Clone)"));
	}

	[Fact]
	public void AbcMinuAndAbcMayuTurnTheLettersLowerAndUpperCase () {
		Salta ();
		Corre ("drag A(Clone) A", "tap abcMinu");
		// Texto reads the TextMesh on the first child, so the already placed die changes case as
		// well.
		Assert.Equal ("a", Texto (GameObject.Find ("A(Clone)")));
		Assert.All (ConTag ("tempDados"), g => Assert.Equal (Texto (g).ToLower (), Texto (g)));
		Assert.True (Visible ("abcMayu"));
		Assert.False (Visible ("abcMinu"));
		Corre ("tap abcMayu");
		Assert.Equal ("A", Texto (GameObject.Find ("A(Clone)")));
		Assert.All (ConTag ("tempDados"), g => Assert.Equal (Texto (g).ToUpper (), Texto (g)));
		Assert.True (Visible ("abcMinu"));
	}

	[Fact]
	public void AbcnombreAndAbcsonidoSwapTheButtonsAndSetSonidoLetra () {
		Corre ("load juego1", "tap abcnombre");
		// botones.sonidoLetra is static: abcnombre sets it to 1 and abcsonido to 0, and only the
		// other button stays visible.
		Assert.Equal (1, botones.sonidoLetra);
		Assert.True (Visible ("abcsonido"));
		Assert.False (Visible ("abcnombre"));
		Corre ("tap abcsonido");
		Assert.Equal (0, botones.sonidoLetra);
		Assert.True (Visible ("abcnombre"));
	}

	[Fact]
	public void ContacPutsABodyToSleepButLeavesSueloAlone () {
		Salta ();
		// Dropping suelo on piso is checked only through Corre finding no "[error]" line.
		Corre ("drop B(Clone) piso", "drop suelo piso");
		// B, dropped on piso, stops dead, while C, which was not dropped, keeps moving.
		Assert.Equal (Vector2.zero, De<Rigidbody2D> ("B(Clone)").velocity);
		Assert.NotEqual (Vector2.zero, De<Rigidbody2D> ("C(Clone)").velocity);
	}
}

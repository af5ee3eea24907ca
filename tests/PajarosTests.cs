/*
 * Tests of the bird game (juego2): the round's boxes caja1 to caja7 each name their letter by
 * their first child, four start filled, and birds tagged pajaro(Clone) fly in carrying a letter as
 * their first child. Faltan, Llevadas and Necesaria find an empty box whose letter a bird holds,
 * and JuegaRonda keeps dropping such letters until no box is empty. The tests then check sounds,
 * the score bar, the siguiente button, the final stars and letter case. The score count
 * barraPuntage.cuenta and the case flag botonesG2.mayus are static.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Juego;

public class PajarosTests {

	/// <summary>The round's boxes: the shown ones.</summary>
	static GameObject[] Cajas () {
		// Boxes outside the round's group stay hidden; the six-letter group UVWXYZ shows only six.
		return Enumerable.Range (1, 7).Select (i => GameObject.Find ("caja" + i)).Where (c => c.GetComponent<Renderer> ().enabled).ToArray ();
	}

	static string Letra (GameObject caja) {
		return caja.transform.GetChild (0).name;
	}

	static GameObject[] Faltan () {
		// A box whose text is empty is still to be filled.
		return Cajas ().Where (c => Texto (c) == "").ToArray ();
	}

	static GameObject[] Pajaros () {
		// Birds are found by name in Host.Objects rather than by tag.
		return Host.Objects.Where (g => g.name == "pajaro(Clone)").ToArray ();
	}

	/// <summary>The letters birds carry that a drop of that name reaches: the newest of each name, still showing its letter.</summary>
	static GameObject[] Llevadas () {
		// Last takes, for each letter name, the bird that comes latest in Host.Objects.
		return Pajaros ().Select (p => p.transform.GetChild (0).gameObject).GroupBy (l => l.name)
			.Select (g => g.Last ()).Where (l => l.transform.childCount > 0).ToArray ();
	}

	static GameObject Necesaria () {
		// Gives null while no bird carries any missing letter.
		return Faltan ().FirstOrDefault (c => Llevadas ().Any (l => l.name == Letra (c)));
	}

	static void EsperaNecesaria () {
		// Waits at most 200 s, one second at a time, stopping as soon as some letter is needed and
		// carried.
		for (int n = 0; n < 200 && Necesaria () == null; n++)
			Corre ("wait 1");
	}

	/// <summary>Drops each needed letter into its box as birds bring it, until the round is complete.</summary>
	static string JuegaRonda () {
		string salida = "";
		// Capped at 300 drops, so a round that never fills cannot loop forever.
		for (int n = 0; n < 300 && Faltan ().Length > 0; n++) {
			EsperaNecesaria ();
			GameObject caja = Necesaria ();
			salida += Corre ("drop " + Letra (caja) + " " + caja.name);
		}
		return salida;
	}

	[Fact]
	public void ComenzarFillsFourBoxesOfOneGroupAndSendsABirdEveryThreeSeconds () {
		string salida = Corre ("load juego2", "tap comenzar");
		// The round's letters, read in box order, must be exactly one of the four groups.
		Assert.Contains (string.Concat (Cajas ().Select (Letra)), new[] { "ABCDEFG", "HIJKLMN", "ÑOPQRST", "UVWXYZ" });
		Assert.Equal (4, Cajas ().Count (c => Texto (c) == Letra (c)));
		Assert.Equal (Cajas ().Length - 4, Faltan ().Length);
		Assert.Contains ("[ad] interstitial shown", salida);
		// No bird at first; one after 1 s; the second comes at 4 s, 3 s later, with the pajaro
		// sound, flying left at 0.8.
		Assert.Empty (Pajaros ());
		Corre ("wait 1");
		Assert.Single (Pajaros ());
		Corre ("wait 2.9");
		Assert.Single (Pajaros ());
		Assert.Contains ("[sound] pajaro", Corre ("wait 0.1"));
		Assert.Equal (2, Pajaros ().Length);
		Assert.Equal (-0.8f, Pajaros ()[1].GetComponent<Rigidbody2D> ().velocity.x);
	}

	[Fact]
	public void TappingABirdLetsItsLetterGo () {
		Corre ("load juego2", "tap comenzar", "wait 1", "tap pajaro(Clone)");
		// Tapping frees the letter by disabling its DistanceJoint2D.
		Assert.False (Pajaros ()[0].transform.GetChild (0).GetComponent<DistanceJoint2D> ().enabled);
	}

	[Fact]
	public void ALetterFillsItsOwnBoxAndRaisesTheBarButLowersItInAnother () {
		Corre ("load juego2", "tap comenzar");
		EsperaNecesaria ();
		GameObject caja = Necesaria ();
		float cuenta = barraPuntage.cuenta;
		string salida = Corre ("drop " + Letra (caja) + " " + caja.name);
		Assert.Contains ("[sound] correcto", salida);
		Assert.Equal (Letra (caja), Texto (caja));
		// A right drop fills the box with its letter and adds 1 to the static count.
		Assert.Equal (cuenta + 1, barraPuntage.cuenta);
		float barra = GameObject.Find ("barra").transform.localScale.x;
		Assert.True (barra > 0);
		// Waits, with no limit, until some bird shows a letter.
		while (Llevadas ().Length == 0)
			Corre ("wait 1");
		GameObject letra = Llevadas ()[0];
		// Any box of another letter makes the drop wrong, so the bar shrinks while the count stays
		// put.
		GameObject otra = Cajas ().First (c => Letra (c) != letra.name);
		salida = Corre ("drop " + letra.name + " " + otra.name);
		Assert.Contains ("[sound] incorrecto", salida);
		Assert.Contains ("[sound] mal", salida);
		Assert.Equal (cuenta, barraPuntage.cuenta);
		Assert.True (GameObject.Find ("barra").transform.localScale.x < barra);
	}

	[Fact]
	public void ALetterPlacedInItsBoxIsNotReachedByALaterDropOfItsName () {
		Corre ("load juego2", "tap comenzar");
		EsperaNecesaria ();
		GameObject caja = Necesaria ();
		// Corre fails on an "[error]": the second drop misses or reaches a bird still showing the letter.
		Corre ("drop " + Letra (caja) + " " + caja.name, "drop " + Letra (caja) + " " + Cajas ().First (c => c != caja).name);
	}

	[Fact]
	public void AtRoundEndEachBoxSoundsAsChosenAndSiguienteComesTenSecondsLater () {
		// abcnombre picks nombre_ sounds; at round end one plays for each box, in box order,
		// within 9.9 s, and siguiente shows between 9.9 and 10.1 s.
		Corre ("load juego2", "tap comenzar", "tap abcnombre");
		JuegaRonda ();
		string salida = Corre ("wait 9.9");
		// Bird arrival sounds are filtered out, since birds keep coming during the wait.
		Assert.Equal (Cajas ().Select (c => "nombre_" + Letra (c)), Lineas (salida, "[sound] ").Where (l => !l.StartsWith ("pajaro")));
		Assert.False (Visible ("siguiente"));
		Corre ("wait 0.2");
		Assert.True (Visible ("siguiente"));
		Corre ("tap siguiente", "tap abcsonido");
		Assert.False (Visible ("siguiente"));
		JuegaRonda ();
		salida = Corre ("wait 10");
		// After abcsonido the end sounds are fonema_ ones.
		Assert.Equal (Cajas ().Select (c => "fonema_" + Letra (c)), Lineas (salida, "[sound] ").Where (l => !l.StartsWith ("pajaro")));
	}

	static string[] Estrellas () {
		// The panel's stars carry the clone tag.
		return ConTag ("clone").Select (g => g.name).ToArray ();
	}

	[Fact]
	public void FourRoundsEndInTheScorePanelsStarsAndASecondGameDoesToo () {
		// The score count is static: it starts at zero when the game is launched, and a round left
		// unfinished still counts in the next game.
		barraPuntage.cuenta = 0;
		Corre ("load juego2", "tap comenzar");
		JuegaRonda ();
		// The round played before the reload leaves its score in the static count for the two
		// games after.
		Corre ("load juego2");
		for (int juego = 0; juego < 2; juego++) {
			Corre ("tap comenzar");
			Assert.Empty (Estrellas ());
			for (int ronda = 1; ronda <= 4; ronda++) {
				Assert.False (Visible ("comenzar"));
				JuegaRonda ();
				Corre ("wait 10.1");
				if (ronda < 4)
					Corre ("tap siguiente");
			}
			// Both games must end with three stars, the panel showing and comenzar back in view.
			Assert.Equal (new[] { "estrella(Clone)", "estrella(Clone)", "estrella(Clone)" }, Estrellas ());
			Assert.True (De<Renderer> ("panel").enabled);
			Assert.True (Visible ("comenzar"));
		}
	}

	[Fact]
	public void AbcMinuAndAbcMayuSetTheCaseOfBirdAndBoxLetters () {
		Corre ("load juego2", "tap comenzar", "wait 1", "tap abcMinu");
		// 5 texts: the four boxes filled at the start and the one bird that has arrived by 1 s.
		string[] letras = ConTag ("letras").Concat (ConTag ("ordenAbc")).Select (g => g.GetComponent<TextMesh> ().text).Where (t => t != "").ToArray ();
		Assert.Equal (5, letras.Length);
		Assert.All (letras, t => Assert.Equal (t.ToLower (), t));
		Assert.False (botonesG2.mayus);
		Assert.True (Visible ("abcMayu"));
		Corre ("tap abcMayu");
		Assert.All (ConTag ("letras").Concat (ConTag ("ordenAbc")), g => Assert.Equal (g.GetComponent<TextMesh> ().text.ToUpper (), g.GetComponent<TextMesh> ().text));
		Assert.True (botonesG2.mayus);
	}

	[Fact]
	public void HelicesSpinFasterEachPhysicsStep () {
		// 1.1 s lets the first bird, due at 1 s, appear; its second child is the propeller, and
		// its angular velocity must grow over the next five 0.02 s steps.
		Corre ("load juego2", "tap comenzar", "wait 1.1");
		Rigidbody2D helice = Pajaros ()[0].transform.GetChild (1).GetComponent<Rigidbody2D> ();
		float giro = helice.angularVelocity;
		Corre ("wait 0.1");
		Assert.True (giro > 0 && helice.angularVelocity > giro);
	}
}

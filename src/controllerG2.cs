/*
 * Runs rounds of a letter-matching game: each round takes one block of the 27-letter alphabet,
 * writes some of its letters into the boxes, leaves the rest blank and spawns left-flying birds
 * that carry letters. comenzar starts a game and siguiente each later round; both rebuild the
 * round with cargaInicial, start the repeating generaPajaro spawner and fill the boxes with
 * asignaLetraCaja. contacto reports matches through sacoDelArreglo and check. Once no blank letter
 * remains, check stops the spawner, plays each box's letter sound and later calls habilitaBot,
 * which uses the static intentos to offer another round or show the score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class controllerG2 : MonoBehaviour {
    public GameObject pajaro;
	public GameObject[] caja;
    private List<int> obj = new List<int>();
	/// <summary>
	/// Holds the indices 0..Count-1 of abecRoundDinamico, so its Count is the bound generaPajaro
	/// draws from.
	/// </summary>
	private List<int> roundActivo = new List<int>();
	/// <summary>
	/// Rounds left in the game. botonesG2 sets it to 3 before comenzar, each siguiente lowers it,
	/// and habilitaBot ends the game at 0, so a game has four rounds.
	/// </summary>
	public static int intentos = 3;
	private int cantVacio, cantLLenos;

	private List<string> abecedario = new List<string>();
	private List<string> abecRound = new List<string>();
	/// <summary>
	/// Block numbers 0 to 3 not yet played in this game; numAleatorio removes each one it returns.
	/// </summary>
	private List<int> abcActivas = new List<int>();
	/// <summary>
	/// Letters of the round still missing from the boxes; the round ends when this list is empty.
	/// </summary>
	private List<string> abecRoundDinamico = new List<string>();

	public AudioClip[] sonidoLetra;
	public AudioClip[] sonidoFonLetra;
	public GameObject botonSig;
	private barraPuntage puntaje2;
	public GameObject botonComenzar;
	GameObject[] estrellas_puntaje;
	seguridadJ3 seguridad;
    public admobScript admob;
    public GameObject[] botConf;



    /// <summary>
    /// Both lookups are by scene object name, so objects named "controlador" and "puntaje" must
    /// exist when this runs.
    /// </summary>
    void Awake(){
		seguridad = GameObject.Find ("controlador").GetComponent<seguridadJ3> ();
		puntaje2 = GameObject.Find ("puntaje").GetComponent<barraPuntage> ();
	}

	/// <summary>
	/// Copies abecRound so letters can be removed from the copy while abecRoundkeeps the full block
	/// for box labels and sounds.
	/// </summary>
	void cargaRound(){
		abecRoundDinamico.Clear ();
		for (int i = 0; i < abecRound.Count; i++) {
			abecRoundDinamico.Add (abecRound[i]);
		}
	}

	/// <summary>
	/// Each call consumes one block from abcActivas. With the four blocks that comenzar loads, the
	/// four rounds of a game use each block once.
	/// </summary>
	void cargaInicial(){
		abecedario.Clear ();

		abecedario = new List<string>{
			"A","B","C","D","E","F","G","H","I","J","K","L","M",
			"N","Ñ","O","P","Q","R","S","T","U","V","W","X","Y","Z"
		};

		obj.Clear ();
		//cargo la lista con valores para hacer la cuenta antes del inicio de partida
		for (int i = 0; i < abecedario.Count; i++) {
			obj.Add (i);
		}

		int valor = numAleatorio (abcActivas);

		//caso 0: a-g
		//caso 1: h-n
		//caso 2: ñ-t
		//caso 3: u-z

		caja [6].GetComponent<Renderer> ().enabled = true;
		// Box 6 and its letter are shown again every round because the six-letter block hides
		// them.
		caja[6].transform.GetChild (0).GetComponent<Renderer> ().enabled = true;

		roundActivo.Clear ();
		switch (valor) {
		case 0:

			abecRound = new List<string>{
				"A", "B", "C", "D", "E", "F", "G"
			};

			for (int i = 0; i < abecRound.Count; i++) {
				roundActivo.Add (i);
			}

			break;

		case 1:
			abecRound = new List<string>{
				"H", "I", "J", "K", "L", "M", "N"
			};

			for (int i = 0; i < abecRound.Count; i++) {
				roundActivo.Add (i);
			}

			break;

		case 2:
			abecRound = new List<string>{
				"Ñ", "O", "P", "Q", "R", "S", "T"
			};

			for (int i = 0; i < abecRound.Count; i++) {
				roundActivo.Add (i);
			}

			break;

		case 3:

			abecRound = new List<string>{
				"U", "V", "W", "X", "Y", "Z"
			};

			for (int i = 0; i < abecRound.Count; i++) {
				roundActivo.Add (i);
			}

			// U to Z has only six letters, so the seventh box stays hidden this round.
			caja [6].GetComponent<Renderer> ().enabled = false;
			caja[6].transform.GetChild (0).GetComponent<Renderer> ().enabled = false;

			break;
		}

		cargaRound ();
	}



	/// <summary>
	/// With intentos at 3 after comenzar, three calls here lower it to 2, 1 and 0, and the round
	/// started at 0 is the last.
	/// </summary>
	public void siguiente(){
		intentos--;
		cantVacio = 0;
		cantLLenos = 0;
		cargaInicial ();

        // The first bird comes after one second, then one every three seconds until check cancels
        // it.
        InvokeRepeating ("generaPajaro", 1f, 3f);
		asignaLetraCaja ();
	}

	/// <summary>
	/// Runs ten seconds after a round ends. While rounds remain it shows the next-round button;
	/// otherwise it shows the score panel and the start button for a new game.
	/// </summary>
	void habilitaBot(){
		if (intentos > 0) {
			botonSig.GetComponent<Renderer> ().enabled = true;
			botonSig.GetComponent<Collider2D> ().enabled = true;
		} else {
			puntaje2.pan_puntaje ();
			puntaje2.iniciaBarra ();
			botonComenzar.GetComponent<Renderer>().enabled = true;
			botonComenzar.GetComponent<Collider2D> ().enabled = true;
		}

	}

	public void check(){
		// A round is complete when every blank box has been matched, because filled boxes are
		// removed from the list at setup.
		if (abecRoundDinamico.Count == 0) {
			CancelInvoke ("generaPajaro");
			StartCoroutine (sonidoLetras ());
			// The ten-second delay covers the letter sounds: seven boxes at 1.2 seconds each take
			// 8.4 seconds.
			Invoke ("habilitaBot", 10);
            
		}
	}

	//inicia el juego
	public void comenzar(){
		// Resets the box counters and refills abcActivas with all four blocks before loading the
		// first round, so each game can play every block once.
		cantVacio = 0;
		cantLLenos = 0;
		abcActivas.Clear();
		oculta_panel_puntaje ();
		abcActivas.Add(0);
		abcActivas.Add(1);
		abcActivas.Add(2);
		abcActivas.Add(3);
		cargaInicial ();
        InvokeRepeating ("generaPajaro", 1f, 3f);
		asignaLetraCaja ();
        admob.ShowInterstitial();
	}

    //Genera los pequeños pájaros con una letra del abecedario
    void generaPajaro()
    {
        bool genero = (Random.Range(0, 2) == 0);

        // Birds appear at x = 12, at a random height between 1 and 2, at this object's depth.
        float posX = 12;

        //Genero la posión en el eje y.
        float posY = Random.Range(1f, 2f);

        //Control de la nueva posición referencial.
        Vector3 posNew = new Vector3(posX, posY, this.transform.position.z);

        Transform hijo2 = pajaro.transform.GetChild(0).transform.GetChild(0);
        TextMesh nomA = hijo2.GetComponent<TextMesh>();


		// Half the birds carry any of the 27 letters, and the other half carry a letter still
		// missing from the boxes.
		int opc = Random.Range(0, 2);
		if (opc == 0) {
			nomA.text = abecedario [Random.Range (0, 27)];
		} else {
			nomA.text = abecRoundDinamico[Random.Range(0, roundActivo.Count)];
		}


		// The prefab's first child is renamed before cloning, so each clone starts with that
		// letter as its child's name.
		pajaro.transform.GetChild(0).name = nomA.text;//this es el objeto que instanciara antes de instanciarlo le asiganre el nobre a siguiente


        Rigidbody2D clone;
        //Proceso de clonación.
        clone = Instantiate(pajaro.GetComponent<Rigidbody2D>(), posNew, Quaternion.identity) as Rigidbody2D;
        clone.GetComponent<AudioSource>().Play();

			float vel = 0.8f;
			// The value is negative so the bird moves left at 0.8 units per second.
			vel *= -1;
		
        //Dandole velocidad al pájaro
			clone.velocity = new Vector2(vel, 0);
		
    }

    //Proceso para asignar una letra en cada caja.
    void asignaLetraCaja(){

		// In a seven-letter block at most three boxes go blank at random and at most four are
		// filled, so each such round shows four letters and leaves three blank. For U to Z random
		// blanking is off, so U, V, W and X are shown and Y and Z are blank.
		for (int i = 0; i < abecRound.Count; i++) {

			int vacio = Random.Range (0, 3);
			Transform hijo = caja [i].transform.GetChild (0);

			// The child's name holds the letter even when the text is blank, so matches and the
			// end-of-round sounds can use it.
			hijo.name = abecRound [i];

			TextMesh nomA = hijo.GetComponent<TextMesh> ();

			if (vacio == 0 && cantVacio < 3 && abecRound.Count > 6) {
				nomA.text = string.Empty;
				cantVacio++;
			} else {
				if (cantLLenos < 4) {
					nomA.text = abecRound [i];
					// Filled letters leave the pending list, so only blank boxes need a bird.
					sacoDelArreglo (abecRound [i]);
					cantLLenos++;
				} else {
					nomA.text = string.Empty;
					cantVacio++;
				}
			}
		}
    }

	/// <summary>
	/// Removes the given letter from the pending list and rebuilds roundActivo as 0..Count-1 so the
	/// two lists stay the same length.
	/// </summary>
	public void sacoDelArreglo(string obj){
		for (int i = 0; i < abecRoundDinamico.Count; i++) {
			if(obj.Equals(abecRoundDinamico[i])){
				abecRoundDinamico.RemoveAt (i);
			}
		}

		roundActivo.Clear ();

		for (int i = 0; i < abecRoundDinamico.Count; i++) {
			roundActivo.Add (i);
		}
	}

	/*METODO QUE IMPLEMENTA LA LOGICA DEL MODELO INVERSO
     * * RECIBE LA LISTA DONDE TENDRE CADA ELEMENTO CONTENDO VALORES
     * * COMO TENGO IGUAL VALORES DE ELEMENTOS A ELEMENTOS (1 ELEM = 1 VALOR)
     * * ENTONCES CUANDO SE LLAMA AL METODO SE ENCARGA DE IR CALCULANDO
     * * LA PROVABILIDA ALEATORIA QUE ME DAN LOS DECIMALES DE CADA VALOR
     * * EL QUE SE ELIPIA DE LA LISTA EN CASO DE NO HABER YA COINSIDIDO
     * * RECIBO UNA LISTA DE CARACTERES ENTEROS Y RETORNO UN UNICO
     * * VALOR SELECCIONADO ENTRE EL RANGO DEL ELEMENTO DE LA LISTA
     * */
	public int numAleatorio(List<int> list)
    {
        // Walks the list from the end, taking entry i-1 with chance 1/i. With four entries the
        // last is taken with chance 1/4, the third with 3/4 × 1/3 = 1/4, and so on, so each entry
        // has chance 1/4. At i = 1 the chance is 1, so a non-empty list always yields a value.
        float p = 1f, provabilidad = 0, randomFloat;
        int randomNum = -1, len;

        len = list.Count;

        for (int i = len; i > 0; i--)
        {
            provabilidad = p / i;
            randomFloat = Random.value;

            if (randomFloat <= provabilidad)
            {
                randomNum = list[i - 1];//controla el indice en caso de igual numero es el mismo
                // The entry is removed so that it cannot be returned again.
                list.RemoveAt(i - 1);
                break;

            }
        }

        // An empty list skips the loop and returns -1.
        return randomNum;
    }


    /// <summary>
    /// Plays each box's animation and letter sound in box order, waiting 1.2 seconds before each
    /// one.
    /// </summary>
    IEnumerator sonidoLetras()
    {
        int num = 0;

        while (num < abecRound.Count)
        {
            yield return new WaitForSeconds(1.2f);

            caja[num].GetComponent<Animation>().Play();

			if (botonesG2.sonidoLetra == 1) {
				obtSonidoLetra (caja [num].transform.GetChild (0).name);
			} else {
				obtSonidoLetraFon (caja [num].transform.GetChild (0).name);
			}

            num++;
        }
    }



    /// <summary>
    /// The name is upper-cased so lower-case letters match. Clip indices follow the 27-letter order
    /// with Ñ at 14, and an unmatched name plays nothing.
    /// </summary>
    void obtSonidoLetraFon(string nom)
    {

        switch (nom.ToUpper())
        {
		case "A":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[0], new Vector3(0, 0, 0));//0
			break;
		case "B":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[1], new Vector3(0, 0, 0));//1
			break;
		case "C":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[2], new Vector3(0, 0, 0));//2
			break;
		case "D":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[3], new Vector3(0, 0, 0));//3
			break;
		case "E":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[4], new Vector3(0, 0, 0));//4
			break;
		case "F":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[5], new Vector3(0, 0, 0));//5
			break;
		case "G":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[6], new Vector3(0, 0, 0));//6
			break;
		case "H":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[7], new Vector3(0, 0, 0));//7
			break;
		case "I":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[8], new Vector3(0, 0, 0));//8
			break;
		case "J":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[9], new Vector3(0, 0, 0));//9
			break;
		case "K":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[10], new Vector3(0, 0, 0));//10
			break;
		case "L":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[11], new Vector3(0, 0, 0));//11
			break;
		case "M":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[12], new Vector3(0, 0, 0));//12
			break;
		case "N":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[13], new Vector3(0, 0, 0));//13
			break;
		case "Ñ":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[14], new Vector3(0, 0, 0));//14
			break;
		case "O":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[15], new Vector3(0, 0, 0));//15
			break;
		case "P":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[16], new Vector3(0, 0, 0));//16
			break;
		case "Q":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[17], new Vector3(0, 0, 0));//17
			break;
		case "R":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[18], new Vector3(0, 0, 0));//18
			break;
		case "S":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[19], new Vector3(0, 0, 0));//19
			break;
		case "T":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[20], new Vector3(0, 0, 0));//20
			break;
		case "U":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[21], new Vector3(0, 0, 0));//21
			break;
		case "V":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[22], new Vector3(0, 0, 0));//22
			break;
		case "W":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[23], new Vector3(0, 0, 0));//23
			break;
		case "X":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[24], new Vector3(0, 0, 0));//24
			break;
		case "Y":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[25], new Vector3(0, 0, 0));//25
			break;
		case "Z":
			AudioSource.PlayClipAtPoint(sonidoFonLetra[26], new Vector3(0, 0, 0));//26
			break;
		}

    }

	/// <summary>
	/// Uses the same mapping as obtSonidoLetraFon, but with the letter-name clips.
	/// </summary>
	void obtSonidoLetra(string nom)
    {

        switch (nom.ToUpper())
        {
            case "A":
                AudioSource.PlayClipAtPoint(sonidoLetra[0], new Vector3(0, 0, 0));//0
                break;
            case "B":
                AudioSource.PlayClipAtPoint(sonidoLetra[1], new Vector3(0, 0, 0));//1
                break;
            case "C":
                AudioSource.PlayClipAtPoint(sonidoLetra[2], new Vector3(0, 0, 0));//2
                break;
            case "D":
                AudioSource.PlayClipAtPoint(sonidoLetra[3], new Vector3(0, 0, 0));//3
                break;
            case "E":
                AudioSource.PlayClipAtPoint(sonidoLetra[4], new Vector3(0, 0, 0));//4
                break;
            case "F":
                AudioSource.PlayClipAtPoint(sonidoLetra[5], new Vector3(0, 0, 0));//5
                break;
            case "G":
                AudioSource.PlayClipAtPoint(sonidoLetra[6], new Vector3(0, 0, 0));//6
                break;
            case "H":
                AudioSource.PlayClipAtPoint(sonidoLetra[7], new Vector3(0, 0, 0));//7
                break;
            case "I":
                AudioSource.PlayClipAtPoint(sonidoLetra[8], new Vector3(0, 0, 0));//8
                break;
            case "J":
                AudioSource.PlayClipAtPoint(sonidoLetra[9], new Vector3(0, 0, 0));//9
                break;
            case "K":
                AudioSource.PlayClipAtPoint(sonidoLetra[10], new Vector3(0, 0, 0));//10
                break;
            case "L":
                AudioSource.PlayClipAtPoint(sonidoLetra[11], new Vector3(0, 0, 0));//11
                break;
            case "M":
                AudioSource.PlayClipAtPoint(sonidoLetra[12], new Vector3(0, 0, 0));//12
                break;
            case "N":
                AudioSource.PlayClipAtPoint(sonidoLetra[13], new Vector3(0, 0, 0));//13
                break;
            case "Ñ":
                AudioSource.PlayClipAtPoint(sonidoLetra[14], new Vector3(0, 0, 0));//14
                break;
            case "O":
                AudioSource.PlayClipAtPoint(sonidoLetra[15], new Vector3(0, 0, 0));//15
                break;
            case "P":
                AudioSource.PlayClipAtPoint(sonidoLetra[16], new Vector3(0, 0, 0));//16
                break;
            case "Q":
                AudioSource.PlayClipAtPoint(sonidoLetra[17], new Vector3(0, 0, 0));//17
                break;
            case "R":
                AudioSource.PlayClipAtPoint(sonidoLetra[18], new Vector3(0, 0, 0));//18
                break;
            case "S":
                AudioSource.PlayClipAtPoint(sonidoLetra[19], new Vector3(0, 0, 0));//19
                break;
            case "T":
                AudioSource.PlayClipAtPoint(sonidoLetra[20], new Vector3(0, 0, 0));//20
                break;
            case "U":
                AudioSource.PlayClipAtPoint(sonidoLetra[21], new Vector3(0, 0, 0));//21
                break;
            case "V":
                AudioSource.PlayClipAtPoint(sonidoLetra[22], new Vector3(0, 0, 0));//22
                break;
            case "W":
                AudioSource.PlayClipAtPoint(sonidoLetra[23], new Vector3(0, 0, 0));//23
                break;
            case "X":
                AudioSource.PlayClipAtPoint(sonidoLetra[24], new Vector3(0, 0, 0));//24
                break;
            case "Y":
                AudioSource.PlayClipAtPoint(sonidoLetra[25], new Vector3(0, 0, 0));//25
                break;
            case "Z":
                AudioSource.PlayClipAtPoint(sonidoLetra[26], new Vector3(0, 0, 0));//26
                break;
        }

    }

	/// <summary>
	/// Destroys every object tagged "clone" whose name ends in "(Clone)", the suffix Unity gives
	/// instantiated copies, then hides the score bar.
	/// </summary>
	void oculta_panel_puntaje(){
		estrellas_puntaje = GameObject.FindGameObjectsWithTag ("clone");
		for (int i = 0; i < estrellas_puntaje.Length; i++) {
			if (estrellas_puntaje[i].name.EndsWith("(Clone)")){
				Destroy (estrellas_puntaje [i]);
			}
		}
		puntaje2.ocultaBarra ();
	}

}

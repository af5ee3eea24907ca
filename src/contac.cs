/*
 * Puts the rigidbody of each 2D collider entering this trigger to sleep, halting it in place until
 * something wakes it.
 */
using UnityEngine;

public class contac : MonoBehaviour {
	GameObject[] letras;
	// Use this for initialization
	void Awake () {
		letras=GameObject.FindGameObjectsWithTag("tempDados");
	}

    void OnTriggerEnter2D (Collider2D coll) {//si alguien entra
		// Objects named suelo, menu or salir and those tagged botonabc or sonidoLetras keep
		// moving.
		if(!coll.name.Equals("suelo") && !coll.name.Equals("menu") 
		   && !coll.tag.Equals("botonabc") && !coll.tag.Equals("sonidoLetras") &&
		   !coll.name.Equals("salir"))//excepto estas
		{
			coll.GetComponent<Rigidbody2D>().Sleep();

		}
		
	}
}

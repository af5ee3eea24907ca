/*
 * Adds the same torque every physics step, so the body keeps spinning.
 */
using UnityEngine;

public class helices : MonoBehaviour {

	public float velocidad;

	void FixedUpdate () {
		GetComponent<Rigidbody2D>().AddTorque (velocidad);
	}

}

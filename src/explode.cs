using UnityEngine;

/// <summary>
/// Pushes the nearby bodies on the UI layer outwards and lets the
/// objects tagged "tempDados" fall.
/// </summary>
public class explode : MonoBehaviour {

    //Variables
	private GameObject[] letras;
	private GameObject[] cubosVacios;
    public GameObject soporte;

	public float radius = 100f;
	public float power = 1000f;

	void Awake()
	{
	}

	/// <summary>
	/// Makes every "tempDados" object dynamic, then pushes the UI-layer bodies within radius, and
	/// finally disables this collider and the one on soporte.
	/// </summary>
	public void explota () {
        letras = GameObject.FindGameObjectsWithTag("tempDados");

        //Search in the surrounding area to get all pieces that have a Rigidbody
        Vector3 explodePosition = transform.position;
		Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, radius, 1 << LayerMask.NameToLayer("UI"));
		//hace caer a los dados
		for(int i = 0; i < letras.Length; i++)
		{
			letras[i].GetComponent<Rigidbody2D>().isKinematic = false;
		}

        //Add a force to every object found that has a Rigidbody2D
        foreach (Collider2D col in colliders)
		{
			if (col && col.GetComponent<Rigidbody2D>()) {
				// The push points away from this object, with the force power.
				Vector3 dir = (col.transform.position - explodePosition);
				col.GetComponent<Rigidbody2D>().AddForce(dir.normalized * power);

			}
		}
		gameObject.GetComponent<Collider2D> ().enabled = false;
		soporte.GetComponent<Collider2D> ().enabled = false;
	}
}

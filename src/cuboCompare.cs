using UnityEngine;

public class cuboCompare : MonoBehaviour {
	public ParticleSystem efecto;
	public controller gameController;
	public AudioClip[] sonidos;
	void  OnTriggerEnter2D ( Collider2D coll  ){
		// A match requires the first character of the dropped name and a press to be active at the
		// same time.
		if (coll.name.StartsWith(name.Substring(0,1))&& touchLetter.Press.Equals(true))
		{//coincide
			Debug.Log("entre"+touchLetter.Press);//verdadero si toca el cuadrado que es
			Vector3 posp=new Vector3(coll.transform.position.x,coll.transform.position.y,-3.79f);
			ParticleSystem efect=Instantiate(efecto,posp,Quaternion.identity) as ParticleSystem;
			efect.Play();
			AudioSource.PlayClipAtPoint(sonidos[0],posp);//sonido correcto
			coll.GetComponent<Collider2D>().enabled=false;
			// The placed die leaves "tempDados", so controlaFinJuego can see when only the menu and
			// stop objects remain.
			coll.tag="ordenAbc";
			GetComponent<Collider2D>().enabled=false;
			Vector3 pos=new Vector3(coll.transform.position.x,coll.transform.position.y,0);
			// A copy is placed at the letter's position and tagged "ordenAbc", so the case toggle
			// and the end-of-game effects can find it.
			Transform instance=Instantiate(transform,pos,Quaternion.identity) as Transform;
			instance.name=name;
			instance.tag="ordenAbc";
			instance.GetComponent<Collider2D>().isTrigger=false;//no es sensor
			touchLetter.Press=true;
			
			//desaparece
			Destroy(this.gameObject);
			// This runs after Destroy is queued; the object is still present until the frame ends.
			gameController.controlaFinJuego();//verifica el fin de juego
			
		}else if (!coll.name.StartsWith(name) && touchLetter.Press.Equals(true) && coll.tag.Equals("tempDados"))			
		{
			AudioSource.PlayClipAtPoint(sonidos[1],new Vector3(0,0,0));//sonido incorrecto
		}
		
	}
}

/*
 * A tap on this object disables the first DistanceJoint2D on its first child, releasing that
 * constraint.
 */
using UnityEngine;

public class tapPajaro : MonoBehaviour {

    public DistanceJoint2D[] disJoints;

    void Awake () {
        
    }

    void OnEnable ()
	{
		foreach (TouchScript.Gestures.TapGesture tap in GetComponents<TouchScript.Gestures.TapGesture>())
			tap.Tapped += tappedHandler;
	}
		
	void OnDisable ()
	{
		foreach (TouchScript.Gestures.TapGesture tap in GetComponents<TouchScript.Gestures.TapGesture>())
			tap.Tapped -= tappedHandler;
	}

	void tappedHandler (object sender, System.EventArgs eventArgs)
	{
        // GetChild throws when there are no children, so an object that has lost its child ignores
        // the tap.
        if (gameObject.transform.childCount > 0)//if not empty
        {
            //Tomo el joint DistanceJoint2D del pájaro.
		disJoints = gameObject.transform.GetChild(0).GetComponents<DistanceJoint2D>();

            //Desactivo el jont del pájaro.
            disJoints[0].enabled = false;
        }
    }
}

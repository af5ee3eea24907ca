using UnityEngine;

/// <summary>
/// Sits on each letter die: Press is true while a die is held, so cuboCompare only counts a letter
/// that is being dragged.
/// </summary>
public class touchLetter : MonoBehaviour {

	public static bool Press;

	void OnMouseDown () {
		Press = true;
	}

	void OnMouseUp () {
		Press = false;
	}
}

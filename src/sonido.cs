/*
 * Plays this object's AudioSource when any TapGesture on the same object fires; handlers are
 * attached on enable and detached on disable, so re-enabling the object does not add a second
 * handler.
 */
using UnityEngine;
using TouchScript.Gestures;


public class sonido : MonoBehaviour {


	private void Awake() {
	}

	// Subscribe to tap event
	private void OnEnable() {
		var taps = GetComponents<TapGesture>();
		foreach (var t in taps) {
			t.Tapped += tappedHandler;
		}
	}

	// Unsubscribe
	private void OnDisable() {
		var taps = GetComponents<TapGesture>();
		foreach (var t in taps) {
			t.Tapped -= tappedHandler;
		}
	}

	private void tappedHandler(object sender, System.EventArgs eventArgs) {
			GetComponent<AudioSource>().Play ();

	}

	}

/*
 * Loads a scene when any TapGesture on this object fires, picking the scene from the game object's
 * name; subscriptions follow the enable/disable lifecycle.
 */
using UnityEngine;
using System.Collections.Generic;
using TouchScript.Gestures;

public class touchMenu : MonoBehaviour {
	
	public AudioClip musica;

	private static Dictionary<string, int> diccionario;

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
	
	private void tappedHandler(object sender, System.EventArgs eventArgs) 
	{
	    // Any name other than "Menu" or "juegos" matches no case, so the tap does nothing.
	    switch(gameObject.name) {  
	        case "Menu":
				Application.LoadLevel("AlphabetMenu");
	            break;
			case "juegos":
				Application.LoadLevel("Juegos");
	            break;

		}
	 }
}

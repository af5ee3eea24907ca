// Stand-in for the TouchScript plug-in's tap gesture: Tapped is raised when the object is tapped,
// that is on Unity's OnMouseUpAsButton message.
using System;
using UnityEngine;

namespace TouchScript.Gestures
{
	public class TapGesture : MonoBehaviour
	{
		public event EventHandler<EventArgs> Tapped;

		void OnMouseUpAsButton()
		{
			if (Tapped != null)
				Tapped(this, EventArgs.Empty);
		}
	}
}

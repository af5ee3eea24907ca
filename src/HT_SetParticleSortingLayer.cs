/*
 * Copies the inspector-set sorting layer name and order onto this particle system's renderer when
 * it starts.
 */
using UnityEngine;

public class HT_SetParticleSortingLayer : MonoBehaviour {

		public string	sortingLayerName;
		public int		sortingOrder;

		void Start () {
			GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
			GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortingOrder;
		}
}

/*
 * Slides a UI element into place: each time it is enabled it jumps to its Awake-recorded anchored
 * position plus distance, waits delay seconds, then eases back with SmoothDamp on every physics
 * step.
 */
using UnityEngine;
using System.Collections;

public class appear : MonoBehaviour {
	
	
	public Vector2 distance;
	private Vector2 startPos;
	public float smoothTime = 0.5f;
	private Vector3 velocity = Vector3.zero;

	public float delay;
	private bool move;
	private RectTransform rectTransform; 
	
	
	void  Awake (){
		rectTransform = GetComponent<RectTransform>(); 
        startPos = rectTransform.anchoredPosition;
	}
	void OnEnable()
	{
        rectTransform.anchoredPosition = startPos + distance;
		move = false;
		// Cleared so each entry starts from rest instead of reusing the speed left over from a
		// previous run.
		velocity = Vector3.zero;
		StartCoroutine(iMove(delay));
	}
	
	IEnumerator iMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		move = true;
	}
	
	void FixedUpdate (){
		
		if(move)
		{
            rectTransform.anchoredPosition = Vector3.SmoothDamp(rectTransform.anchoredPosition, startPos, ref velocity, smoothTime);
		}
		
	}
}

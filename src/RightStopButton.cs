/*
 * Shows the right stop button while LightsManager.RightStopOn is set, and turns a click into
 * ButtonManager.RightStopIsPressed being true for one Update pass, then false.
 */
using UnityEngine;

public class RightStopButton : MonoBehaviour {

	
	private SpriteRenderer renderer;
	
	private bool pressed = false;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		renderer.enabled = LightsManager.RightStopOn;
		
		if(pressed) {
			
			pressed = false;
			ButtonManager.RightStopIsPressed = true;
		}
		else {
			ButtonManager.RightStopIsPressed = false;
		}
	}
	
	void OnMouseDown () {
		pressed = true;
		
	}
}

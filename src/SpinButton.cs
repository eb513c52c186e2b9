/*
 * Shows the spin button while LightsManager.SpinOn is set, and turns a click into
 * ButtonManager.SpinIsPressed being true for one Update pass, then false.
 */
using UnityEngine;

public class SpinButton : MonoBehaviour {

	
	private SpriteRenderer renderer;
	
	private bool pressed = false;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		renderer.enabled = LightsManager.SpinOn;
		
		if(pressed) {
			
			pressed = false;
			ButtonManager.SpinIsPressed = true;
		}
		else {
			ButtonManager.SpinIsPressed = false;
		}
	}
	
	void OnMouseDown () {
		pressed = true;
		
	}
}

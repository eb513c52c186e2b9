/*
 * Shows the lines button while LightsManager.LinesOn is set, and turns a mouse click into
 * ButtonManager.LinesIsPressed being true for one Update pass, then false.
 */
using UnityEngine;

public class LinesButton : MonoBehaviour {

	
	private SpriteRenderer renderer;
	
	private bool pressed = false;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		renderer.enabled = LightsManager.LinesOn;
		
		if(pressed) {
			
			pressed = false;
			ButtonManager.LinesIsPressed = true;
		}
		else {
			ButtonManager.LinesIsPressed = false;
		}
	}
	
	void OnMouseDown () {
		pressed = true;
		
	}
	
}

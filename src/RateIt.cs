/*
 * Shows the rate button while LightsManager.RateItOn is set, pulses its size, and turns a click
 * made while lit into ButtonManager.RateItIsPressed being true for one Update pass.
 */
using UnityEngine;

public class RateIt : MonoBehaviour {

	private SpriteRenderer renderer;
	
	private bool pressed = false;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		renderer.enabled = LightsManager.RateItOn;
		
		if(LightsManager.RateItOn) {
			
			float angle = Time.fixedTime;
			
			// The fractional second maps onto one sine cycle, so the x and y scale swing between
			// 0.995 and 1.005 once per second.
			angle = 2 * (angle - Mathf.Floor(angle)) * Mathf.PI;
			angle = 1 + 0.005f * Mathf.Sin(angle);
			Vector3 scale = transform.localScale;
			scale.x = angle;
			scale.y = angle;
			transform.localScale = scale;
		}
		
		
		if(pressed) {
			
			pressed = false;
			ButtonManager.RateItIsPressed = true;
		}
		else {
			ButtonManager.RateItIsPressed = false;
		}
	}
	
	void OnMouseDown () {
		if(LightsManager.RateItOn) {
			pressed = true;
		}
	}

}

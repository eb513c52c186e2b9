/*
 * Shows a gently pulsing button while LightsManager.RateItOn is set, and raises
 * ButtonManager.FacebookIsPressed for one frame after a click; clicks are ignored while the button
 * is hidden.
 */
using UnityEngine;
public class FacebookButton : MonoBehaviour
{
	SpriteRenderer renderer;
	bool pressed = false;	
	// Use this for initialization
	void Start () {
		renderer = GetComponent<SpriteRenderer>();	
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {		
		renderer.enabled = LightsManager.RateItOn;
		
		if(LightsManager.RateItOn){
			float s = Time.fixedTime;
			// This maps each second to one full sine cycle, so the scale swings between 0.995 and
			// 1.005; at t=2.25 the phase is π/2, giving 1.005.
			s = 2 * Mathf.PI * (s - Mathf.Floor(s));
			s = 1.0f + 0.005f * Mathf.Sin(s);
			Vector3 scale = transform.localScale;          
		    scale.x = s;
		    scale.y = s;	      
		    transform.localScale = scale;    
		}
		
		if(pressed){
			pressed = false;
			ButtonManager.FacebookIsPressed = true;
		}else{	
			ButtonManager.FacebookIsPressed = false;				
		}
	}	
		
	void OnMouseDown() {    
		if(LightsManager.RateItOn)pressed = true;
	}
}

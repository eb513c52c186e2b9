using UnityEngine;
public class BetButton : MonoBehaviour
{
	SpriteRenderer renderer;
	bool pressed = false;	
	// Use this for initialization
	void Start () {
		renderer = GetComponent<SpriteRenderer>();	
		// Hidden until the first Update copies LightsManager.BetOn.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {		
		renderer.enabled = LightsManager.BetOn;
		
		// The press is latched and published for exactly one Update, then cleared, so readers must
		// poll every frame.
		if(pressed){
			pressed = false;
			ButtonManager.BetIsPressed = true;
		}else{	
			ButtonManager.BetIsPressed = false;				
		}
	}	
		
	void OnMouseDown() {
		pressed = true;
	}
}

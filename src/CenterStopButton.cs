using UnityEngine;
public class CenterStopButton : MonoBehaviour
{
	SpriteRenderer renderer;
	bool pressed = false;	
	// Use this for initialization
	void Start () {
		renderer = GetComponent<SpriteRenderer>();	
		// Hidden until the first Update copies LightsManager.CenterStopOn.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {		
		renderer.enabled = LightsManager.CenterStopOn;
		
		// BetButton uses the same pattern: CenterStopIsPressed stays true for one Update only.
		if(pressed){
			pressed = false;
			ButtonManager.CenterStopIsPressed = true;
		}else{	
			ButtonManager.CenterStopIsPressed = false;				
		}
	}	
		
	void OnMouseDown() {
		pressed = true;
	}
}

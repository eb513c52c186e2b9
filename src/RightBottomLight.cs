using UnityEngine;

public class RightBottomLight : MonoBehaviour {

	private SpriteRenderer renderer;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows LightsManager.BottomRightLightOn every frame.
		renderer.enabled = LightsManager.BottomRightLightOn;
		

	}
}

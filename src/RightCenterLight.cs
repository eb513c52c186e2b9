using UnityEngine;

public class RightCenterLight : MonoBehaviour {

	private SpriteRenderer renderer;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows LightsManager.CenterRightLightOn every frame.
		renderer.enabled = LightsManager.CenterRightLightOn;
		

	}
}

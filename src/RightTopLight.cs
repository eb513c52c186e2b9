using UnityEngine;

public class RightTopLight : MonoBehaviour {

	private SpriteRenderer renderer;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows LightsManager.TopRightLightOn every frame.
		renderer.enabled = LightsManager.TopRightLightOn;
		

	}
}

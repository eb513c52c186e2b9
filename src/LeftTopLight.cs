using UnityEngine;

/// <summary>
/// This class must be attached to LeftTopLight GameObject.
/// </summary>
public class LeftTopLight : MonoBehaviour {

	private SpriteRenderer renderer;

	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		// Hidden at start; Update mirrors TopLeftLightOn every frame.
		renderer.enabled = false;
	}
	void Update () {
		renderer.enabled = LightsManager.TopLeftLightOn;
	}
}

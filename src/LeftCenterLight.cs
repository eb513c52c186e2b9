using UnityEngine;

/// <summary>
/// This class must be attached to LeftCenterLight GameObject.
/// </summary>
public class LeftCenterLight : MonoBehaviour {

	private SpriteRenderer renderer;

	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		// Hidden at start; Update mirrors CenterLeftLightOn every frame.
		renderer.enabled = false;
	}
	void Update () {
		renderer.enabled = LightsManager.CenterLeftLightOn;
	}
}

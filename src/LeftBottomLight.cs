using UnityEngine;

/// <summary>
/// This class must be attached to LeftBottomLight GameObject.
/// </summary>
public class LeftBottomLight : MonoBehaviour {

	private SpriteRenderer renderer;

	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		// Starts dark until the first Update reads the lamp flag.
		renderer.enabled = false;
	}
	void Update () {
		renderer.enabled = LightsManager.BottomLeftLightOn;
	}
}

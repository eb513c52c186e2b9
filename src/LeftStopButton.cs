using UnityEngine;

/// <summary>
/// This class must be attached to LeftStopButton GameObject.
/// </summary>
public class LeftStopButton : MonoBehaviour {

	private SpriteRenderer renderer;
	private bool pressed = false;

	void Start () {
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = false;
	}
	void Update () {
		renderer.enabled = LightsManager.LeftStopOn;
		// A click raises LeftStopIsPressed for exactly one Update, then it drops back to false.
		if (pressed) {
			pressed = false;
			ButtonManager.LeftStopIsPressed = true;
		} else {
			ButtonManager.LeftStopIsPressed = false;
		}
	}

	/// <summary>
	/// onMouseDown event handler
	/// </summary>
	void OnMouseDown() {
		// Only latched here; Update publishes it to ButtonManager.
		pressed = true;
	}
}

using UnityEngine;

public class ThreeLines : MonoBehaviour {

	
	private SpriteRenderer renderer;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();

	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows LevelManager.ThreeLinesVisiblity every frame.
		renderer.enabled = LevelManager.ThreeLinesVisiblity;
	}
}

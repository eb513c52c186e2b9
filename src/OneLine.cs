using UnityEngine;

public class OneLine : MonoBehaviour {

	
	private SpriteRenderer renderer;
	
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows LevelManager.OneLineVisiblity every frame.
		renderer.enabled = LevelManager.OneLineVisiblity;
	}
}

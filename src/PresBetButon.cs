using UnityEngine;

/// <summary>
/// Unlike the other buttons this one starts visible and has no light flag to follow; clicks set no
/// flag.
/// </summary>
public class PresBetButon : MonoBehaviour {

	public GameObject Kolo;
	
	private SpriteRenderer renderer;
	
	private WheelRotate reelScript;
	
	// Use this for initialization
	void Start () {
		// Kolo must have a WheelRotate component, otherwise reelScript stays null.
		reelScript = Kolo.GetComponent("WheelRotate") as WheelRotate;
		renderer = GetComponent<SpriteRenderer>();
		renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		
		
	}
}

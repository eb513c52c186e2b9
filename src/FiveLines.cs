/*
 * Each frame, this sprite is shown or hidden to match LevelManager.FiveLinesVisiblity.
 */
using UnityEngine;
public class FiveLines : MonoBehaviour
{
	SpriteRenderer renderer;

	void Start () {
		renderer = GetComponent<SpriteRenderer>();			
	}
	
	void Update () {		
		renderer.enabled = LevelManager.FiveLinesVisiblity;
	}
}

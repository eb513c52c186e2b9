/*
 * Each frame, this object's Light is switched to follow LightsManager.FillLightOn.
 */
using UnityEngine;
public class FillLight : MonoBehaviour
{
	Light light;
	
	void Start () {
		light = GetComponent<Light>();
		light.enabled = false;
	}
	
	void Update () {		
		light.enabled = LightsManager.FillLightOn;
	}
}

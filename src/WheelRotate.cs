/*
 * Turns one reel each frame from a speed and an angle kept in WheelManager under WheelNumber: full
 * speed while rotating, slowing while stopping, then easing toward a 30-degree step once stopped.
 */
using System;
using UnityEngine;

public class WheelRotate : MonoBehaviour {

	
	public int WheelNumber = 0;
	
	private WheelState State
	{
		get { return WheelManager.GetWheelState(WheelNumber); }
		set { WheelManager.SetWheelState(WheelNumber, value); }
	}
	
	private float Angle
	{
		get { return 0; }
	}
	
	void Update () 
	{
		float delta = WheelManager.GetWheelDelta(WheelNumber);
		float angle = WheelManager.GetWheelAngle(WheelNumber);
		
		if (State != WheelState.Stop)
		{	
			if (State == WheelState.Rotating)
			{
				delta = 400f;
			}
			
			if (State == WheelState.Stoping)
			{
				// Starting from 400, nine steps of minus 40 reach 40, which is below 41, so the
				// reel stops.
				delta -= 40;
			}
			
			if (delta < 41 && State == WheelState.Stoping)
			{
				State = WheelState.Stop;
			}
		}
		else
		{	
			if (Math.Abs(delta) > 0.001f)
			{
				// With an angle of 47 this rounds to 60, so a delta of 20 becomes (20 − 13) × 0.9
				// = 6.3.
				var roundAngle = Mathf.Round(angle / 30f) * 30f;
				var dangle = roundAngle - angle;
				delta = (delta - dangle) * 0.9f;
			}
		}
		
		WheelManager.SetWheelDelta(WheelNumber, delta);
		
		// The new angle, kept in [0, 360) by SetWheelAngle, is used as the z rotation.
		transform.localRotation = Quaternion.Euler(0, 90, WheelManager.SetWheelAngle(WheelNumber, angle - Time.deltaTime * delta));
	}
}

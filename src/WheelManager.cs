using System.Globalization;
using UnityEngine;

/// <summary>
/// The three reels: each has a state, a speed in degrees per second and an angle. Every reel
/// carries the twelve WheelItems in enum order, 30 degrees apart.
/// </summary>
public static class WheelManager
{
	private static WheelState[] states = { WheelState.Stop, WheelState.Stop, WheelState.Stop };
	private static float[] deltas = { 0, 0, 0 };
	private static float[] angles = { 0, 0, 0 };
	
	public static WheelState GetWheelState (int wheel)
	{
		return states [wheel];
	}
	
	/// <summary>
	/// When the last reel comes to a stop, the running loop stops too.
	/// </summary>
	public static void SetWheelState (int wheel, WheelState state)
	{
		states [wheel] = state;
		if (state == WheelState.Stop && AllWheelsStoped ())
			AudioManager.StopPlaying ();
	}
	
	public static float GetWheelDelta (int wheel)
	{
		return deltas [wheel];
	}
	
	public static void SetWheelDelta (int wheel, float delta)
	{
		deltas [wheel] = delta;
	}
	
	public static float GetWheelAngle (int wheel)
	{
		return angles [wheel];
	}
	
	/// <summary>
	/// Keeps the angle in [0, 360) and returns it.
	/// </summary>
	public static float SetWheelAngle (int wheel, float angle)
	{
		angles [wheel] = angle - 360f * Mathf.Floor (angle / 360f);
		return angles [wheel];
	}
	
	/// <summary>
	/// The running loop starts with the first reel set rotating.
	/// </summary>
	public static void StartRotate (int wheel)
	{
		if (AllWheelsStoped ())
			AudioManager.StartRuning ();
		states [wheel] = WheelState.Rotating;
	}
	
	public static void StopRotate (int wheel)
	{
		states [wheel] = WheelState.Stoping;
	}
	
	public static bool AllWheelsStoped ()
	{
		return states [0] == WheelState.Stop && states [1] == WheelState.Stop && states [2] == WheelState.Stop;
	}
	
	/// <summary>
	/// How many reels are still rotating.
	/// </summary>
	public static int WheelRotated ()
	{
		int count = 0;
		foreach (WheelState state in states)
			if (state == WheelState.Rotating)
				count++;
		return count;
	}
	
	/// <summary>
	/// The symbol a reel shows in a row: 0 the middle row, 1 the top row, -1 the bottom row.
	/// </summary>
	private static WheelItems GetItem (int wheel, int row)
	{
		int index = (int)Mathf.Round (angles [wheel] / 30f) + row;
		return (WheelItems)((index % 12 + 12) % 12);
	}
	
	/// <summary>
	/// The symbol on a payline through the given rows of the three reels, or Pudlo when they differ.
	/// </summary>
	private static WheelItems GetLine (int left, int center, int right)
	{
		WheelItems item = GetItem (0, left);
		if (GetItem (1, center) == item && GetItem (2, right) == item)
			return item;
		return WheelItems.Pudlo;
	}
	
	public static WheelItems GetFirstLine ()
	{
		return GetLine (0, 0, 0);
	}
	
	public static WheelItems GetSecondLine ()
	{
		return GetLine (1, 1, 1);
	}
	
	public static WheelItems GetTheerthLine ()
	{
		return GetLine (-1, -1, -1);
	}
	
	public static WheelItems GetForthLine ()
	{
		return GetLine (1, 0, -1);
	}
	
	public static WheelItems GetFivethLine ()
	{
		return GetLine (-1, 0, 1);
	}
	
	public static string Serialize ()
	{
		string text = string.Empty;
		for (int i = 0; i < 3; i++) {
			text += (i > 0 ? ";" : string.Empty) + (int)states [i];
			text += ";" + deltas [i].ToString (CultureInfo.InvariantCulture);
			text += ";" + angles [i].ToString (CultureInfo.InvariantCulture);
		}
		return text;
	}
	
	public static void Deserialize (string msg)
	{
		string[] values = msg.Split (';');
		for (int i = 0; i < 3; i++) {
			states [i] = (WheelState)int.Parse (values [3 * i]);
			deltas [i] = float.Parse (values [3 * i + 1], CultureInfo.InvariantCulture);
			angles [i] = float.Parse (values [3 * i + 2], CultureInfo.InvariantCulture);
		}
	}
}

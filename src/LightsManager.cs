using UnityEngine;

/// <summary>
/// The state of every button light, the fill light and the five paylines. The light scripts read
/// the ...On flags each frame; the six lamps stand at the ends of the paylines and are lit while a
/// line through them is lit.
/// </summary>
public static class LightsManager
{
	public static LightState SpinLightState = LightState.Off;
	public static LightState BetLightState = LightState.Off;
	public static LightState LinesLightState = LightState.Off;
	public static LightState FillLightState = LightState.Off;
	public static LightState RateItState = LightState.Off;
	public static LightState LeftStopState = LightState.Off;
	public static LightState CenterStopState = LightState.Off;
	public static LightState RightStopState = LightState.Off;
	
	// Line 1 is the middle row, 2 the top row, 3 the bottom row, 4 runs from top left to bottom
	// right and 5 from bottom left to top right.
	private static LightState[] lines = { LightState.Off, LightState.Off, LightState.Off, LightState.Off, LightState.Off };
	
	/// <summary>
	/// Flashing lights are lit for the first half of each period: 1 s slow, 0.5 s normal, 0.25 s fast.
	/// </summary>
	private static bool IsOn (LightState state)
	{
		float period = 0;
		switch (state) {
		case LightState.On:
			return true;
		case LightState.SlowFlashing:
			period = 1f;
			break;
		case LightState.NormalFlashing:
			period = 0.5f;
			break;
		case LightState.FastFlashing:
			period = 0.25f;
			break;
		default:
			return false;
		}
		return Time.time % period < period / 2;
	}
	
	public static void SetLineOne (LightState state)
	{
		lines [0] = state;
	}
	
	public static void SetLineTwo (LightState state)
	{
		lines [1] = state;
	}
	
	public static void SetLineThree (LightState state)
	{
		lines [2] = state;
	}
	
	public static void SetLineFor (LightState state)
	{
		lines [3] = state;
	}
	
	public static void SetLineFive (LightState state)
	{
		lines [4] = state;
	}
	
	public static void SetAllLines (LightState state)
	{
		for (int i = 0; i < lines.Length; i++)
			lines [i] = state;
	}
	
	public static bool SpinOn { get { return IsOn (SpinLightState); } }
	public static bool BetOn { get { return IsOn (BetLightState); } }
	public static bool LinesOn { get { return IsOn (LinesLightState); } }
	public static bool FillLightOn { get { return IsOn (FillLightState); } }
	public static bool RateItOn { get { return IsOn (RateItState); } }
	public static bool LeftStopOn { get { return IsOn (LeftStopState); } }
	public static bool CenterStopOn { get { return IsOn (CenterStopState); } }
	public static bool RightStopOn { get { return IsOn (RightStopState); } }
	
	public static bool CenterLeftLightOn { get { return IsOn (lines [0]); } }
	public static bool CenterRightLightOn { get { return IsOn (lines [0]); } }
	public static bool TopLeftLightOn { get { return IsOn (lines [1]) || IsOn (lines [3]); } }
	public static bool TopRightLightOn { get { return IsOn (lines [1]) || IsOn (lines [4]); } }
	public static bool BottomLeftLightOn { get { return IsOn (lines [2]) || IsOn (lines [4]); } }
	public static bool BottomRightLightOn { get { return IsOn (lines [2]) || IsOn (lines [3]); } }
	
	public static string Serialize ()
	{
		LightState[] states = { SpinLightState, BetLightState, LinesLightState, FillLightState, RateItState,
			LeftStopState, CenterStopState, RightStopState };
		string text = string.Empty;
		foreach (LightState state in states)
			text += (int)state + ";";
		foreach (LightState state in lines)
			text += (int)state + ";";
		return text.TrimEnd (';');
	}
	
	public static void Deserialize (string msg)
	{
		string[] values = msg.Split (';');
		LightState[] states = new LightState[values.Length];
		for (int i = 0; i < values.Length; i++)
			states [i] = (LightState)int.Parse (values [i]);
		
		SpinLightState = states [0];
		BetLightState = states [1];
		LinesLightState = states [2];
		FillLightState = states [3];
		RateItState = states [4];
		LeftStopState = states [5];
		CenterStopState = states [6];
		RightStopState = states [7];
		System.Array.Copy (states, 8, lines, 0, lines.Length);
	}
}

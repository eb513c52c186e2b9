/// <summary>
/// The button scripts publish their clicks here, each for one Update; GameManager reads them.
/// </summary>
public static class ButtonManager
{
	public static bool BetIsPressed;
	public static bool LinesIsPressed;
	public static bool SpinIsPressed;
	public static bool LeftStopIsPressed;
	public static bool CenterStopIsPressed;
	public static bool RightStopIsPressed;
	public static bool RateItIsPressed;
	public static bool FacebookIsPressed;
}

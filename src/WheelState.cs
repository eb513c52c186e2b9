/// <summary>
/// Reels only go Rotating, then Stoping, then Stop.
/// </summary>
public enum WheelState: int {
	Stop = 0,
	Rotating = 1,
	Stoping = 2,
}

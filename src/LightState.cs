/// <summary>
/// Light modes: steady on, off, or flashing at three speeds.
/// </summary>
public enum LightState: int {
	On = 0,
	Off = 1,
	SlowFlashing = 2,
	NormalFlashing = 3,
	FastFlashing = 4,
}

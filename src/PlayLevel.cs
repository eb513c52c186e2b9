/// <summary>
/// Play levels whose integer value equals their line count: one, three or five.
/// </summary>
public enum PlayLevel: int {
	OneLine = 1,
	ThreeLines = 3,
	FiveLines = 5,
}

/// <summary>
/// Horizontal place for LCD drawing: left, center or right.
/// </summary>
public enum LCDDrawPlace: int {
	Left = 0,
	Center = 1,
	Right = 2,
}

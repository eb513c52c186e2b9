/// <summary>
/// Steps of a counting sequence: initial, lines one through five, none.
/// </summary>
public enum CountingState: int {
	Init = 0,
	FirstLine = 1,
	SecondLine = 2,
	TheerthLine = 3,
	ForthLine = 4,
	FivethLine = 5,
	NoCounting = 6,
}

/// <summary>
/// LCD display modes; Seven, BAR and Jackpot each pair a drawing mode with a counting mode.
/// </summary>
public enum LCDState: int {
	Normal = 0,
	Drawing = 1,
	DrawingCount = 2,
	DrawingWon = 3,
	DrawingSeven = 4,
	DrawingSevenCounting = 5,
	DrawingBAR = 6,
	DrawingBARCounting = 7,
	DrawingJackpot = 8,
	DrawingJackpotCounting = 9,
}

/// <summary>
/// Pudlo is -1, outside the symbol indices 0 to 11.
/// </summary>
public enum WheelItems : int {
	Koniczyna = 0,
	Siedem = 1,
	Podkowa = 2,
	Cytryna = 3,
	Sliwka = 4,
	Wisnia = 5,
	Truskawka = 6,
	Arbuz = 7,
	Dzwonek = 8,
	Bar = 9,
	Diament = 10,
	Winogron = 11,
	Pudlo = -1
}

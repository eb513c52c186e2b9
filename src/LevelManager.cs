/// <summary>
/// Credits, bet and the number of lines played.
/// </summary>
public static class LevelManager
{
	public static int Credits;
	public static int Bet = 1;
	public static PlayLevel Level = PlayLevel.OneLine;
	
	/// <summary>
	/// The stake for one spin is Bet times the level's number: bet 5 with ThreeLines, stored as 3,
	/// costs 15.
	/// </summary>
	public static int TotalBet {
		get { return Bet * (int)Level; }
	}
	
	public static bool OneLineVisiblity {
		get { return Level == PlayLevel.OneLine; }
	}
	
	public static bool ThreeLinesVisiblity {
		get { return Level == PlayLevel.ThreeLines; }
	}
	
	public static bool FiveLinesVisiblity {
		get { return Level == PlayLevel.FiveLines; }
	}
	
	/// <summary>
	/// Writes credits, bet and level number joined by ';', for example "100;5;3", and Deserialize
	/// reads the same three fields in this order.
	/// </summary>
	public static string Serialize ()
	{
		return Credits + ";" + Bet + ";" + (int)Level;
	}
	
	public static void Deserialize (string msg)
	{
		string[] values = msg.Split (';');
		
		Credits = int.Parse (values [0]);
		Bet = int.Parse (values [1]);
		Level = (PlayLevel)int.Parse (values [2]);
	}
}

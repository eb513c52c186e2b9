using System;
using UnityEngine;

/// <summary>
/// Everything the player reads: the main text in the top row, three info texts in the thirds of
/// the middle row, the credits in small digits at the bottom, and the win drawings. The whole
/// texture is drawn anew on every ScreenUpdate through the LCDDisplayDriver.
/// </summary>
public static class LCDDisplay
{
	public const int X = 427;
	public const int Y = 99;
	
	private const int Third = X / 3;
	private const int DrawingFrames = 60;
	
	private static LCDDisplayDriver driver;
	private static Color[] blank = new Color[X * Y];
	
	private static LCDState state = LCDState.Normal;
	private static string text = string.Empty;
	private static string[] info = { string.Empty, string.Empty, string.Empty };
	private static int[] fruits = { 0, 0, 0 };
	private static int toCount = 0;
	private static int frame = 0;
	
	/// <summary>
	/// True while a drawing or its counting runs.
	/// </summary>
	public static bool IsBusy {
		get { return state != LCDState.Normal; }
	}
	
	private static bool IsDrawing {
		get {
			return state == LCDState.Drawing || state == LCDState.DrawingWon || state == LCDState.DrawingSeven
				|| state == LCDState.DrawingBAR || state == LCDState.DrawingJackpot;
		}
	}
	
	public static void InitLCD (LCDDisplayDriver lcdDriver)
	{
		driver = lcdDriver;
		Draw ();
	}
	
	public static void WriteText (string msg)
	{
		text = msg;
	}
	
	public static void WriteLeftText (string msg)
	{
		info [(int)LCDDrawPlace.Left] = msg;
	}
	
	public static void WriteCenterText (string msg)
	{
		info [(int)LCDDrawPlace.Center] = msg;
	}
	
	public static void WriteRightText (string msg)
	{
		info [(int)LCDDrawPlace.Right] = msg;
	}
	
	public static void ClearInfo ()
	{
		info [0] = info [1] = info [2] = string.Empty;
	}
	
	private static void BeginDrawing (LCDState drawing, int win, int fruit)
	{
		state = drawing;
		toCount = win;
		frame = 0;
		fruits [0] = fruits [1] = fruits [2] = fruit;
		ClearInfo ();
		text = "WIN " + win;
		AudioManager.StartDrawing ();
	}
	
	/// <summary>
	/// Changing random symbols, then the win is counted.
	/// </summary>
	public static void StartDrawing (int win)
	{
		BeginDrawing (LCDState.Drawing, win, UnityEngine.Random.Range (0, 12));
	}
	
	/// <summary>
	/// The amount shown at its place, then counted.
	/// </summary>
	public static void StartDrawingWon (int win, LCDDrawPlace place)
	{
		BeginDrawing (LCDState.DrawingWon, win, UnityEngine.Random.Range (0, 12));
		info [(int)place] = win.ToString ();
	}
	
	public static void StartDrawingSeven (int bet)
	{
		BeginDrawing (LCDState.DrawingSeven, 20 * bet, (int)WheelItems.Siedem);
	}
	
	public static void StartDrawingBAR (int bet)
	{
		BeginDrawing (LCDState.DrawingBAR, 50 * bet, (int)WheelItems.Bar);
	}
	
	public static void StartDrawingJackpot (int bet)
	{
		BeginDrawing (LCDState.DrawingJackpot, 100 * bet, (int)WheelItems.Bar);
		AudioManager.PlayBest ();
	}
	
	/// <summary>
	/// A drawing runs for 60 frames, then its counting state moves Bet credits a frame into the
	/// credits until nothing is left.
	/// </summary>
	public static void ScreenUpdate ()
	{
		if (IsDrawing) {
			frame++;
			if ((state == LCDState.Drawing || state == LCDState.DrawingWon) && frame % 6 == 0) {
				for (int i = 0; i < 3; i++)
					fruits [i] = UnityEngine.Random.Range (0, 12);
			}
			if (frame >= DrawingFrames) {
				switch (state) {
				case LCDState.DrawingSeven:
					state = LCDState.DrawingSevenCounting;
					break;
				case LCDState.DrawingBAR:
					state = LCDState.DrawingBARCounting;
					break;
				case LCDState.DrawingJackpot:
					state = LCDState.DrawingJackpotCounting;
					break;
				default:
					state = LCDState.DrawingCount;
					break;
				}
			}
		} else if (IsBusy) {
			int credits = Math.Min (LevelManager.Bet, toCount);
			toCount -= credits;
			LevelManager.Credits += credits;
			if (toCount == 0) {
				state = LCDState.Normal;
				AudioManager.StopPlaying ();
			}
		}
		Draw ();
	}
	
	private static void Draw ()
	{
		driver.Lcd.SetPixels (blank);
		for (int i = 0; i < 3; i++) {
			if (IsDrawing && info [i].Length == 0) {
				driver.Lcd.SetPixels (i * Third + (Third - 99) / 2, 0, 99, 99, driver.GetFruit (fruits [i]));
			} else {
				DrawText (info [i], i * Third, Third, 29);
			}
		}
		if (!IsDrawing) {
			DrawText (text, 0, X, 64);
			DrawDigits (LevelManager.Credits.ToString (), 0);
			if (toCount > 0) {
				DrawDigits (toCount.ToString (), X - 19 * toCount.ToString ().Length);
			}
		}
	}
	
	/// <summary>
	/// Centres the text in the part of the row from x, width pixels wide.
	/// </summary>
	private static void DrawText (string msg, int x, int width, int y)
	{
		x += (width - 23 * msg.Length) / 2;
		for (int i = 0; i < msg.Length; i++)
			driver.Lcd.SetPixels (x + 23 * i, y, 23, 35, driver.GetAsciiChar (msg [i]));
	}
	
	private static void DrawDigits (string digits, int x)
	{
		for (int i = 0; i < digits.Length; i++)
			driver.Lcd.SetPixels (x + 19 * i, 0, 19, 27, driver.GetSmallDigit (digits [i] - '0'));
	}
	
	public static string Serialize ()
	{
		return (int)state + ";" + text + ";" + string.Join (";", info) + ";" + toCount + ";" + frame
			+ ";" + string.Join (";", fruits);
	}
	
	public static void Deserialize (string msg)
	{
		string[] values = msg.Split (';');
		
		state = (LCDState)int.Parse (values [0]);
		text = values [1];
		info [0] = values [2];
		info [1] = values [3];
		info [2] = values [4];
		toCount = int.Parse (values [5]);
		frame = int.Parse (values [6]);
		for (int i = 0; i < 3; i++)
			fruits [i] = int.Parse (values [7 + i]);
	}
}

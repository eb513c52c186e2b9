/*
 * Plays the game end to end, through the Game helper and, in two tests, through the example's own
 * console loop, and checks what a player would meet: LCD text, lit objects, credits, reel states,
 * printed sounds and links, and the save file. Each test builds a new Game, which resets every
 * static and points saves at a fresh folder, so no test sees another's state. Reel results are
 * forced by setting the angles the reels rest on once their stop buttons have been pressed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// A resting angle that leaves every played line unmatched when set against the other reels'
	/// angles in these tests, so the spin pays nothing.
	/// </summary>
	const float Lose = 60;

	/// <summary>
	/// Runs the example's top-level loop as the program entry point, with the given text as
	/// standard input.
	/// </summary>
	static void Play (string input)
	{
		// Find returns the first object with a name, so the Game's scene objects are dropped
		// first; otherwise clicks would reach them and not the new scene's objects.
		GameObject.All.Clear ();
		Console.SetIn (new StringReader (input));
		// The entry point takes an args array, so one empty array is passed.
		typeof (Scene).Assembly.EntryPoint.Invoke (null, new object[] { new string[0] });
	}

	[Fact]
	public void StartScreen_PromptCyclesAndSpinFlashes ()
	{
		Game game = new Game ();
		string texts = string.Empty;
		int spinLit = 0;
		// Records each change of the top text over 190 frames, about 3.2 seconds at 60 a second,
		// so the prompt's two halves and a blank appear twice.
		for (int i = 0; i < 190; i++) {
			string last = game.Text;
			game.Run (1);
			texts += game.Text != last ? game.Text + "/" : string.Empty;
			spinLit += game.Lit ("SpinButton") ? 1 : 0;
			Assert.False (game.Lit ("BetButton") || game.Lit ("LinesButton") || game.Lit ("RateIt") || game.Lit ("FillLight"));
		}
		Assert.Equal ("PRESS SPIN/TO START//PRESS SPIN/TO START//", texts);
		// Spin flashes on roughly half of the 190 frames.
		Assert.InRange (spinLit, 85, 105);
	}

	[Fact]
	public void NewGame_SpinGivesHundredCredits ()
	{
		Game game = new Game ();
		// 60 frames pass on the start screen, then the click runs 30 more before the status line
		// is printed.
		Play ("60\nSpinButton\nquit\n");
		string[] lines = game.Output.ToString ().Split ('\n');
		Assert.Contains (lines, l => l.Contains ("TO START"));
		// LevelManager's "credits;bet;lines" sits between bars, and lit objects follow in scene
		// order, where BetButton is directly followed by LinesButton.
		Assert.Contains (lines, l => l.Contains ("100 CREDITS") && l.Contains ("| 100;1;1 |") && l.Contains ("BetButton LinesButton"));
		Assert.StartsWith ("2;", StateIO.LoadData ());
	}

	[Fact]
	public void Bet_StepsAndIsRefusedWhenUnaffordable ()
	{
		Game game = new Game ();
		game.NewGame ();
		// Bet steps 1, 5, 10, 20 and back to 1, and each press shows "BET n".
		foreach (int bet in new[] { 5, 10, 20, 1 }) {
			game.Press ("BetButton");
			Assert.Equal (bet, LevelManager.Bet);
			Assert.Equal ("BET " + bet, game.Text);
		}
		// With 4 credits even bet 5 on one line can't be staked, so bet stays 1. With 7, bet 5
		// fits but 10 does not, so the press after it gives 1.
		LevelManager.Credits = 4;
		game.Press ("BetButton");
		Assert.Equal (1, LevelManager.Bet);
		LevelManager.Credits = 7;
		game.Press ("BetButton");
		Assert.Equal (5, LevelManager.Bet);
		game.Press ("BetButton");
		Assert.Equal (1, LevelManager.Bet);
	}

	[Fact]
	public void Lines_StepWithTheirSpriteAndFallBackToOne ()
	{
		Game game = new Game ();
		game.NewGame ();
		// The shown text is the sprite name uppercased with a space before LINE, for example
		// "THREE LINES", and only that sprite is lit.
		foreach (string lines in new[] { "ThreeLines", "FiveLines", "OneLine" }) {
			game.Press ("LinesButton");
			Assert.Equal (lines.ToUpper ().Replace ("LINE", " LINE"), game.Text);
			Assert.True (game.Lit (lines));
			Assert.Single (new[] { "OneLine", "ThreeLines", "FiveLines" }, game.Lit);
		}
		// Two presses make bet 10. With 40 credits, three lines (30) fit but five (50) do not, so
		// the second lines press falls back to one line.
		game.Press ("BetButton");
		game.Press ("BetButton");
		LevelManager.Credits = 40;
		game.Press ("LinesButton");
		Assert.Equal (PlayLevel.ThreeLines, LevelManager.Level);
		game.Press ("LinesButton");
		Assert.Equal (PlayLevel.OneLine, LevelManager.Level);
	}

	[Fact]
	public void Spin_ChargesBetTimesLinesAndRotatesTheReels ()
	{
		Game game = new Game ();
		// One bet click and one lines click give bet 5 on three lines: 100 − 15 = 85.
		game.NewGame (1, 1);
		game.Press ("SpinButton");
		Assert.Equal (85, LevelManager.Credits);
		Assert.Equal (3, WheelManager.WheelRotated ());
		Assert.Contains ("sound RuningClip", game.Output.ToString ());
	}

	[Fact]
	public void Stop_ButtonsAndDelayStopTheReelsOnThirtyDegreeSteps ()
	{
		Game game = new Game ();
		game.NewGame ();
		game.Press ("SpinButton");
		// Twenty frames in, the centre stop shows STOP in the middle info. The other two reels
		// keep rotating through 60 more frames, and all three have stopped within 1000.
		game.Run (20);
		game.Press ("CenterStopButton");
		Assert.Equal (new[] { "", "STOP", "" }, game.Info);
		Assert.NotEqual (WheelState.Rotating, WheelManager.GetWheelState (1));
		Assert.Equal (2, WheelManager.WheelRotated ());
		game.Run (60);
		Assert.Equal (2, WheelManager.WheelRotated ());
		game.Run (1000);
		Assert.True (WheelManager.AllWheelsStoped ());
		for (int i = 0; i < 3; i++) {
			float angle = WheelManager.GetWheelAngle (i);
			// Each reel rests within half a degree of a 30-degree step.
			Assert.InRange (Math.Abs (angle - 30 * Mathf.Round (angle / 30)), 0, 0.5);
		}
		Assert.Contains ("sound StopClip", game.Output.ToString ());
	}

	/// <summary>
	/// Bet is 5 in every row. The lines clicks select the played lines: 0 gives one line, 1 gives
	/// three and 2 gives five. The wins are the bet multiples named in each row.
	/// </summary>
	[Theory]
	[InlineData (0, 0, 0, 0, 50)]           // three clovers on line 1: 10 x bet
	[InlineData (0, 30, 30, 30, 100)]       // sevens: 20 x bet
	[InlineData (2, 240, 270, 300, 250)]    // bars on line 4: 50 x bet
	[InlineData (2, 60, 30, 0, 100)]        // sevens on line 5
	[InlineData (0, 270, 270, 270, 500)]    // bars on line 1 without holds: 100 x bet
	[InlineData (1, Lose, 30, 0, 0)]        // no line: nothing
	public void Payout_PaysTheLineAndTheGameWaitsForTheCount (int linesClicks, float left, float center, float right, int win)
	{
		Game game = new Game ();
		game.NewGame (1, linesClicks);
		// These are the credits after the stake and before any win: for example 100 − 5 × 5 = 75
		// on five lines.
		int credits = 100 - LevelManager.TotalBet;
		game.Spin (left, center, right, 0);
		if (win > 0) {
			game.RunUntil ("WIN " + win);
			Assert.True (LCDDisplay.IsBusy);
			// While the count runs, a spin press starts no reel.
			game.Press ("SpinButton");
			Assert.Equal (0, WheelManager.WheelRotated ());
		}
		// 1200 frames let the count finish, so the whole win has reached the credits.
		game.Run (1200);
		Assert.Equal (credits + win, LevelManager.Credits);
	}

	[Fact]
	public void Hold_AfterALosingSpinOnlyAndAtMostTwoReels ()
	{
		Game game = new Game ();
		game.NewGame (1);
		// A losing spin on one line makes holds available.
		game.Spin (0, Lose, 0);
		game.Press ("LeftStopButton", "CenterStopButton");
		// A third hold is refused and the right info stays blank. Pressing a held reel again then
		// releases it.
		game.Press ("RightStopButton");
		Assert.Equal (new[] { "HOLD", "HOLD", "" }, game.Info);
		game.Press ("CenterStopButton");
		Assert.Equal (new[] { "HOLD", "", "" }, game.Info);

		// Only unheld reels spin, and the second spin costs another 5.
		game.Press ("SpinButton");
		Assert.Equal (new[] { WheelState.Stop, WheelState.Rotating, WheelState.Rotating }, Enumerable.Range (0, 3).Select (WheelManager.GetWheelState));
		game.Stop (0, 0, 0, 600);
		// Stopping all three reels at 0 wins 50 on line one. The win is shown in the right info,
		// and credits come to 100 − 5 − 5 + 50.
		Assert.Equal (new[] { "", "", "50" }, game.Info);
		Assert.Equal (100 - 5 - 5 + 50, LevelManager.Credits);

		// After a winning spin the stop buttons no longer hold.
		game.Press ("LeftStopButton");
		Assert.DoesNotContain ("HOLD", game.Info);
	}

	[Fact]
	public void BetTooHigh_LowersBetThenLines ()
	{
		Game game = new Game ();
		// Five lines at bet 5 cost 25. With 2 credits left, the stake is lowered to bet 1 on one
		// line and BET TOO HIGH is shown.
		game.NewGame (1, 2);
		game.Press ("SpinButton");
		LevelManager.Credits = 2;
		game.Stop (0, Lose, 0, 1000);
		Assert.Equal ("BET TOO HIGH", game.Text);
		Assert.Equal ("2;1;1", LevelManager.Serialize ());
	}

	[Fact]
	public void GameOver_AtZeroCreditsThenStartScreenWithRateAndShare ()
	{
		Game game = new Game ();
		// Bet 20 on five lines costs all 100 credits, so a losing spin ends at 0.
		game.NewGame (3, 2);
		game.Spin (0, Lose, 0, 0);
		game.RunUntil ("GAME OVER");
		Assert.Equal (0, LevelManager.Credits);
		// 120 frames after GAME OVER, bet and lines are back to 1 and both share lights are lit.
		// 20 more frames bring back the prompt.
		game.Run (120);
		Assert.Equal ("0;1;1", LevelManager.Serialize ());
		Assert.True (game.Lit ("RateIt") && game.Lit ("FacebookButton"));
		game.Run (20);
		Assert.Equal ("PRESS SPIN", game.Text);
	}

	[Fact]
	public void RateAndShare_OpenOnlyWhileLit ()
	{
		Game game = new Game ();
		game.Run (10);
		game.Press ("RateIt", "FacebookButton");
		Assert.DoesNotContain ("open ", game.Output.ToString ());

		// With RateIt's light set on, both clicks open their links.
		LightsManager.RateItState = LightState.On;
		game.Press ("RateIt");
		Assert.Contains ("open market://details?id=", game.Output.ToString ());
		game.Press ("FacebookButton");
		Assert.Contains ("open http://www.facebook.com/dialog/feed?app_id=", game.Output.ToString ());
	}

	[Fact]
	public void SaveAndRestore_QuitPauseAndFocusSaveANewStartRestores ()
	{
		Game game = new Game ();
		game.NewGame (1, 1);
		// Quit saves. Restart resets the statics and builds a new scene, which brings back bet,
		// lines, text and lights from the save.
		game.Scene.Send ("OnApplicationQuit");
		string lights = LightsManager.Serialize ();
		game.Restart ();
		Assert.Equal ("100;5;3", LevelManager.Serialize ());
		Assert.Equal ("THREE LINES", game.Text);
		Assert.Equal (lights, LightsManager.Serialize ());
		game.Run (2);
		Assert.True (game.Lit ("BetButton") && game.Lit ("ThreeLines"));

		foreach (string message in new[] { "OnApplicationPause", "OnApplicationFocus" }) {
			game.Press ("BetButton");
			string level = LevelManager.Serialize ();
			// Pause is sent with true and focus with false, and each of them saves.
			game.Scene.Send (message, message == "OnApplicationPause");
			game.Restart ();
			Assert.Equal (level, LevelManager.Serialize ());
		}

		// A save short of its last section is dropped whole: a new start is a new game.
		string save = StateIO.LoadData ();
		// The save's sections are split by '|', so cutting at the last one drops the final
		// section.
		StateIO.SaveData (save.Substring (0, save.LastIndexOf ('|')));
		game.Restart ();
		Assert.Equal ("0;1;1", LevelManager.Serialize ());
	}

	[Fact]
	public void SaveMidDrawing_ResumesTheCount ()
	{
		Game game = new Game ();
		game.NewGame ();
		// Sevens on line one at bet 1 win 20. The loop halts on the first busy frame, so the save
		// is made mid-drawing.
		game.Spin (30, 30, 30, 0);
		for (int i = 0; i < 1000 && !LCDDisplay.IsBusy; i++)
			game.Run (1);
		game.Scene.Send ("OnApplicationQuit");
		game.Restart ();
		Assert.True (LCDDisplay.IsBusy);
		game.Run (600);
		// The count resumes after the restart: 100 − 1 + 20 = 119.
		Assert.Equal (99 + 20, LevelManager.Credits);
	}

	[Fact]
	public void Escape_QuitsAndSaves ()
	{
		Game game = new Game ();
		// Escape sets the quit request, so the loop ends before BetButton is read. Only two status
		// lines are printed, and the quit message saves.
		Play ("SpinButton\nescape\nBetButton\n");
		Assert.Equal (2, game.Output.ToString ().Split ('\n').Count (l => l.StartsWith ("frame ")));
		Assert.Contains ("|100;1;1|", StateIO.LoadData ());
	}

	[Fact]
	public void LCD_TextInfoAndCreditsLandWhereTheDesignPutsThem ()
	{
		Game game = new Game ();
		LCDDisplayDriver driver = GameObject.Find ("LCDDisplay").GetComponent<LCDDisplayDriver> ();
		// Marks the lower-left pixel of each 23×35 glyph cell, ten to a row from code 32, with its
		// code in red. Each 19-pixel digit cell gets its digit in green, so an LCD pixel tells
		// which cell was copied there.
		for (int code = 32; code < 132; code++)
			driver.Ascii.SetPixel (23 * ((code - 32) % 10), 35 * ((code - 32) / 10), new Color (code / 255f, 0, 0, 1));
		for (int digit = 0; digit < 10; digit++)
			driver.SmallDigit.SetPixel (19 * digit, 0, new Color (0, digit / 255f, 0, 1));
		game.NewGame (1);

		// "BET 5" centred in the top row, "STOP" centred in the left third, 95 at the bottom left.
		for (int i = 0; i < 5; i++)
			Assert.Equal ("BET 5" [i] / 255f, Game.Pixel (driver.Lcd, (427 - 5 * 23) / 2 + 23 * i, 64).r);
		game.Press ("SpinButton");
		game.Press ("LeftStopButton");
		// STOP in the left third starts at (142 − 4 × 23) / 2 = 25, on row 29.
		Assert.Equal ('S' / 255f, Game.Pixel (driver.Lcd, (142 - 4 * 23) / 2, 29).r);
		// Credits of 95 (100 − 5) are drawn from x 0 in 19-pixel digits: 9, then 5.
		Assert.Equal (9 / 255f, Game.Pixel (driver.Lcd, 0, 0).g);
		Assert.Equal (5 / 255f, Game.Pixel (driver.Lcd, 19, 0).g);
	}

	[Theory]
	[InlineData (0, "LeftCenterLight RightCenterLight")]
	[InlineData (1, "LeftTopLight RightTopLight")]
	[InlineData (2, "LeftBottomLight RightBottomLight")]
	[InlineData (3, "LeftTopLight RightBottomLight")]
	[InlineData (4, "LeftBottomLight RightTopLight")]
	public void Lamps_LightAtTheEndsOfALitPayline (int line, string lamps)
	{
		Game game = new Game ();
		// Index 0 to 4 stands for paylines one to five.
		Action<LightState>[] set = { LightsManager.SetLineOne, LightsManager.SetLineTwo, LightsManager.SetLineThree, LightsManager.SetLineFor, LightsManager.SetLineFive };
		set [line] (LightState.On);
		game.Run (1);
		string[] all = { "LeftTopLight", "LeftCenterLight", "LeftBottomLight", "RightTopLight", "RightCenterLight", "RightBottomLight" };
		Assert.Equal (lamps.Split (' ').OrderBy (n => n), all.Where (game.Lit).OrderBy (n => n));
	}

	[Theory]
	[InlineData (LightState.On, 60, 0)]
	[InlineData (LightState.Off, 0, 0)]
	[InlineData (LightState.SlowFlashing, 30, 2)]
	[InlineData (LightState.NormalFlashing, 30, 4)]
	[InlineData (LightState.FastFlashing, 30, 8)]
	public void Lights_SteadyAndFlashingBySecondsPeriod (LightState state, int litFrames, int changes)
	{
		Game game = new Game ();
		LightsManager.RateItState = state;
		int lit = 0, changed = 0;
		bool last = LightsManager.RateItOn;
		// Over one second, a period of 1, 0.5 or 0.25 s gives 2, 4 or 8 changes with about 30 lit
		// frames. The ranges allow for frame rounding.
		for (int i = 0; i < 60; i++) {
			game.Run (1);
			lit += game.Lit ("RateIt") ? 1 : 0;
			changed += game.Lit ("RateIt") != last ? 1 : 0;
			last = game.Lit ("RateIt");
		}
		Assert.InRange (lit, litFrames - 2, litFrames + 2);
		Assert.InRange (changed, changes - 1, changes);
	}

	[Fact]
	public void DotTextures_BlocksAppearFrameByFrameAndClearAfterAPass ()
	{
		Game game = new Game ();
		Texture2D dots = (Texture2D)GameObject.Find ("TextureScript").GetComponent<Renderer> ().material.mainTexture;
		Texture2D lcd = GameObject.Find ("col").GetComponent<SpriteRenderer> ().sprite.texture;
		// The first frame sets only the first block of each texture.
		game.Run (1);
		Assert.Equal (1f, Game.Pixel (dots, 1, 1).a);
		Assert.Equal (0f, Game.Pixel (dots, 3, 0).a);
		Assert.Equal (1f, Game.Pixel (lcd, 2, 2).a);
		Assert.Equal (0f, Game.Pixel (lcd, 4, 0).a);
		// The dots pass sets its last pixel after 85 × 25 frames in all and is cleared on the next
		// frame.
		game.Run (85 * 25 - 1);
		Assert.Equal (1f, Game.Pixel (dots, 253, 73).a);
		game.Run (1);
		Assert.Equal (0f, Game.Pixel (dots, 0, 0).a);
		// The col texture takes 107 × 25 frames to set its last pixel, which is cleared on the
		// following frame.
		game.Run (107 * 25 - 85 * 25 - 1);
		Assert.Equal (1f, Game.Pixel (lcd, 426, 98).a);
		game.Run (1);
		Assert.Equal (0f, Game.Pixel (lcd, 426, 98).a);
	}
}

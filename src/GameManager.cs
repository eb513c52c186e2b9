/*
 * Runs a three-reel slot machine as a frame-by-frame state machine. Update calls one handler for
 * the current GameState, but only when no frame wait is pending and the LCD display is idle. Play
 * moves from Start to Beting, then Rotating, then Counting, which steps line by line through
 * CountingState. From Counting it goes back to Beting, or to GameOver, which leads to Start again.
 * The handlers share the hold flags, canHold, draw and wining across frames, and they drive the
 * static button, light, wheel, level, audio and display managers. All of this state is saved as
 * one '|'-joined string on quit, focus loss or pause, and read back on start, focus gain or
 * resume.
 */
using UnityEngine;
using System;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Saved as its integer value, so reordering members changes what an existing save loads into;
	/// for example Beting is written as 2.
	/// </summary>
	public enum GameState
	{
		Initialize,
		Start,
		Beting,
		Rotating,
		Counting,
		GameOver
	};
	
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	/// <summary>
	/// Assigning the field directly skips the gameCounter reset done by the State property.
	/// </summary>
	private GameState state = GameState.Initialize;
	
	private CountingState countingState = CountingState.NoCounting;
	/// <summary>
	/// Number of handler frames in Rotating before reels may stop on their own; set to 100 on every
	/// spin.
	/// </summary>
	private int rotatingTime = 100;
	/// <summary>
	/// Frames to skip before the next handler runs. It counts down only while the LCD display is
	/// not busy.
	/// </summary>
	private int wait = 0;
	/// <summary>
	/// Symbol found on the line being counted; Pudlo means that line did not win.
	/// </summary>
	private WheelItems draw = WheelItems.Pudlo;
	int fps;
	
	/// <summary>
	/// During a spin, held reels stay still. After a counted win, all three are set so that the
	/// rest of the round knows a win occurred.
	/// </summary>
	bool holdLeft, holdCenter, holdRight;
	private bool canHold = false;
	
	private float adCounter = 180;
	
	private bool wining = false;
	
	/// <summary>
	/// Frame counter for the current state, reset to 0 by the State setter whenever the state
	/// changes.
	/// </summary>
	private int gameCounter;
	
	/// <summary>
	/// Writes twelve ';'-separated fields, with enums as integers and bools as "1" or "0". The
	/// order must match the indices read in DeserializeString.
	/// </summary>
	string GetSerializeString ()
	{
		string text = ((int)state).ToString ();
		text += ";" + ((int)countingState);
		text += ";" + wait;
		text += ";" + fps;
		text += ";" + (holdLeft ? "1" : "0");
		text += ";" + (holdCenter ? "1" : "0");
		text += ";" + (holdRight ? "1" : "0");
		text += ";" + (canHold ? "1" : "0");
		text += ";" + rotatingTime;
		text += ";" + ((int)draw);
		text += ";" + (wining ? "1" : "0");
		
		text += ";" + gameCounter;
		
		return text;
	}
	
	void DeserializeString (string msg)
	{
		// Too few fields throws an index error and a non-number throws a format error. Fields
		// before the failing one are already assigned, so the caller restores its snapshot.
		string[] values = msg.Split (';');
		
		// Written straight to the field so that the saved gameCounter is kept rather than reset.
		state = (GameState)int.Parse (values [0]);
		countingState = (CountingState)int.Parse (values [1]);
		wait = int.Parse (values [2]);
		fps = int.Parse (values [3]);
		
		holdLeft = values [4] == "1";
		holdCenter = values [5] == "1";
		holdRight = values [6] == "1";
		
		canHold = values [7] == "1";
		rotatingTime = int.Parse (values [8]);
		
		draw = (WheelItems)int.Parse (values [9]);
		
		wining = values [10] == "1";
		
		gameCounter = int.Parse (values [11]);
	}
	
	/// <summary>
	/// Resets gameCounter only on a real change, so OnStart and OnGameOver count frames from 0
	/// after entering their state.
	/// </summary>
	private GameState State {
		get { return state; }
		set {
			if (state != value) {
				state = value;
				gameCounter = 0;
			}
		}
	}
	
	private CountingState CountingState {
		get {
			return countingState;
		}
		set {
			if (countingState != value) {
				countingState = value;
			}
		}
	}
	
	/// <summary>
	/// Converts hundredths of a second into frames, using the measured fps capped at 60. For
	/// example, fps 45 and time 50 give Math.Round(22.5), which is 22 frames; fps 90 and time 100
	/// give 60.
	/// </summary>
	private void SetWaitTime (int time)
	{
		int frameRate = fps < 60 ? fps : 60;
		wait = (int)Math.Round (frameRate * (double)time / 100);
	}
	
	private void ShareToFacebook ()
	{
		string link = "https://play.google.com/store/apps/details?id=com.ZendaTec.SlotMachineClassic";
		// Each query value is URL-escaped before being appended to the feed dialog address.
		Application.OpenURL (FACEBOOK_URL +
			"?app_id=" + FACEBOOK_APP_ID +
			"&link=" + WWW.EscapeURL (link) +
			"&name=" + WWW.EscapeURL ("Pocket Slot Machine") +
			"&caption=" + WWW.EscapeURL ("I'm playing this fantastic game.") +
			"&description=" + WWW.EscapeURL (string.Empty) +
			"&picture=" + WWW.EscapeURL ("http://cdn.marketplaceimages.windowsphone.com/v8/images/2c160e56-f6a1-4ceb-984f-322233ab3115?imageType=ws_icon_large") +
			"&redirect_uri=" + WWW.EscapeURL ("http://www.facebook.com/"));
	}
	
	/// <summary>
	/// Runs on the first handled frame only, because it moves straight to Start.
	/// </summary>
	private void OnInitialize ()
	{
		Application.targetFrameRate = 60;	
		
		LightsManager.SpinLightState = LightState.SlowFlashing;
		
		State = GameState.Start;
	}
	
	private void OnStart ()
	{
		// Over a 92-frame loop (0 to 91), the attract text shows "PRESS SPIN" at frame 10 and "TO
		// START" at 50, then clears at 90.
		if (gameCounter == 10)
			LCDDisplay.WriteText ("PRESS SPIN");
		
		if (gameCounter == 50)
			LCDDisplay.WriteText ("TO START");
		
		if (gameCounter == 90)
			LCDDisplay.WriteText (string.Empty);
		
		if (gameCounter > 90) {
			gameCounter = 0;
		} else {
			gameCounter++;
		}
		
		LightsManager.SpinLightState = LightState.NormalFlashing;
		LightsManager.FillLightState = LightState.Off;
		
		// Spin begins a new game with 100 credits and no holds.
		if (ButtonManager.SpinIsPressed) {
			canHold = false;
			holdLeft = holdCenter = holdRight = false;
			
			LevelManager.Credits = 100;
			LightsManager.FillLightState = LightState.On;
			LightsManager.SpinLightState = LightState.NormalFlashing;
			LightsManager.BetLightState = LightState.On;
			LightsManager.LinesLightState = LightState.On;
			LightsManager.RateItState = LightState.Off;
			
			AudioManager.PlaySpin ();
			
			LCDDisplay.WriteText ("100 CREDITS");
			
			State = GameState.Beting;
		}
		
		// The rate and share buttons work only while the rate-it light is on; OnGameOver turns it
		// on and starting a game turns it off.
		if (ButtonManager.RateItIsPressed && LightsManager.RateItOn) {
			Application.OpenURL ("market://details?id=com.ZendaTec.SlotMachineClassic");
		}
		
		if (ButtonManager.FacebookIsPressed && LightsManager.RateItOn) {
			ShareToFacebook ();
		}
	}
	
	private void SetHoldInfo ()
	{
		// Clears and redraws all three labels, so a released hold loses its "HOLD" text.
		LCDDisplay.ClearInfo ();
		if (holdLeft)
			LCDDisplay.WriteLeftText ("HOLD");
		
		if (holdCenter)
			LCDDisplay.WriteCenterText ("HOLD");
		
		if (holdRight)
			LCDDisplay.WriteRightText ("HOLD");
		
	}
	
	/// <summary>
	/// Each stop button toggles that reel's hold. A new hold is refused while the other two are
	/// already held, so at most two reels can be held. Held reels light steadily. Unheld reels
	/// flash while a hold is still possible and go dark once two are held.
	/// </summary>
	private void OnBetingCanHold ()
	{
		if (ButtonManager.LeftStopIsPressed) {
			
			if (holdLeft) {
				holdLeft = false;
				AudioManager.PlayButton ();
			} else if ((holdCenter == false) || (holdRight == false)) {
				holdLeft = true;
				AudioManager.PlayButton ();
			}
			SetHoldInfo ();
		}
		
		if (ButtonManager.CenterStopIsPressed) {
			
			if (holdCenter) {
				holdCenter = false;
				AudioManager.PlayButton ();
			} else if ((holdLeft == false) || (holdRight == false)) {
				holdCenter = true;
				AudioManager.PlayButton ();
			}
			SetHoldInfo ();
		}
		
		if (ButtonManager.RightStopIsPressed) {
			
			if (holdRight) {
				holdRight = false;
				AudioManager.PlayButton ();
			} else if ((holdLeft == false) || (holdCenter == false)) {
				holdRight = true;
				AudioManager.PlayButton ();
			}
			SetHoldInfo ();
		}
		
		bool twoHeld = (holdLeft && holdCenter) || (holdLeft && holdRight) || (holdCenter && holdRight);
		
		if (holdLeft) {
			LightsManager.LeftStopState = LightState.On;
		} else {
			LightsManager.LeftStopState = twoHeld ? LightState.Off : LightState.NormalFlashing;
		}
		
		if (holdCenter) {
			LightsManager.CenterStopState = LightState.On;
		} else {
			LightsManager.CenterStopState = twoHeld ? LightState.Off : LightState.NormalFlashing;
		}
		if (holdRight) {
			LightsManager.RightStopState = LightState.On;
		} else {
			LightsManager.RightStopState = twoHeld ? LightState.Off : LightState.NormalFlashing;
		}
	}
	
	/// <summary>
	/// Starts only the unheld reels (0 left, 1 center, 2 right) and makes those stop lights flash.
	/// It then takes TotalBet from the credits and restarts the rotation timer.
	/// </summary>
	private void OnBetingSpinPressed ()
	{
		LightsManager.BetLightState = LightState.Off;
		LightsManager.LinesLightState = LightState.Off;
		LightsManager.SpinLightState = LightState.Off;
		
		if (holdLeft == false) {
			WheelManager.StartRotate (0);
			LightsManager.LeftStopState = LightState.NormalFlashing;
		} else {
			LightsManager.LeftStopState = LightState.Off;
		}
		
		if (holdCenter == false) {
			WheelManager.StartRotate (1);
			LightsManager.CenterStopState = LightState.NormalFlashing;
		} else {
			LightsManager.CenterStopState = LightState.Off;
		}
		
		if (holdRight == false) {
			WheelManager.StartRotate (2);
			LightsManager.RightStopState = LightState.NormalFlashing;
		} else {
			LightsManager.RightStopState = LightState.Off;
		}
		
		rotatingTime = 100;
		
		LevelManager.Credits -= LevelManager.TotalBet;
		
		AudioManager.PlayBell ();
		
		LCDDisplay.WriteText (string.Empty);
		
		State = GameState.Rotating;
	}
	
	/// <summary>
	/// Steps the bet 1, 5, 10, 20 and back to 1; any other value also gives 1.
	/// </summary>
	private int NextBet {
		get {
			int bet = 1;
			if (LevelManager.Bet == 1) {
				bet = 5;
			}
			if (LevelManager.Bet == 5) {
				bet = 10;
			}
			if (LevelManager.Bet == 10) {
				bet = 20;
			}
			return bet;
		}
	}
	
	private void SetBetButton ()
	{
		// The bet light is lit only when credits reach five times the integer value of Level.
		if (LevelManager.Credits < (int)LevelManager.Level * 5) {
			LightsManager.BetLightState = LightState.Off;
		} else {
			LightsManager.BetLightState = LightState.On;
		}
	}
	
	private void OnBetingBetPressed ()
	{
		if (LevelManager.Credits >= (int)LevelManager.Level * 5) {
			int bet = NextBet;
			// If the next bet times the level exceeds the credits, the bet falls back to 1. For
			// example, from 10 the next step is 20, but the bet becomes 1 if 20 times Level is
			// more than Credits.
			LevelManager.Bet = (bet * (int)LevelManager.Level) > LevelManager.Credits ? 1 : bet;
			
			// A changed stake cancels any holds and the hold offer.
			holdLeft = holdCenter = holdRight = false;
			canHold = false;
			
			SetLinesButton ();
			
			LCDDisplay.WriteText ("BET " + LevelManager.Bet);
			
			LightsManager.LeftStopState = LightsManager.CenterStopState = LightsManager.RightStopState = LightState.Off;
			
			AudioManager.PlayButton ();
		}
	}
	
	/// <summary>
	/// Steps the lines OneLine, ThreeLines, FiveLines and back to OneLine.
	/// </summary>
	private PlayLevel NextLevel {
		get {
			PlayLevel level = PlayLevel.OneLine;
			
			if (LevelManager.Level == PlayLevel.OneLine) {
				level = PlayLevel.ThreeLines;
			}
			
			if (LevelManager.Level == PlayLevel.ThreeLines) {
				level = PlayLevel.FiveLines;
			}
			return level;
		}
	}
	
	private void SetLinesButton ()
	{
		// Lit only when credits cover three times the current bet.
		LightsManager.LinesLightState = LevelManager.Credits < LevelManager.Bet * 3 ? LightState.Off : LightState.On;
	}
	
	private void OnBetingLinesPressed ()
	{
		if (LevelManager.Credits >= LevelManager.Bet * 3) {
			PlayLevel level = NextLevel;
			// Falls back to OneLine when the next level times the bet exceeds the credits.
			LevelManager.Level = ((int)level * LevelManager.Bet) > LevelManager.Credits ? PlayLevel.OneLine : level;
			
			holdLeft = holdCenter = holdRight = false;
			canHold = false;
			
			SetBetButton ();
			
			if (LevelManager.Level == PlayLevel.OneLine)
				LCDDisplay.WriteText ("ONE LINE");
			
			if (LevelManager.Level == PlayLevel.ThreeLines)
				LCDDisplay.WriteText ("THREE LINES");
			
			if (LevelManager.Level == PlayLevel.FiveLines)
				LCDDisplay.WriteText ("FIVE LINES");

			LightsManager.LeftStopState = LightsManager.CenterStopState = LightsManager.RightStopState = LightState.Off;
			
			AudioManager.PlayButton ();
		}
	}
	
	private void OnBeting ()
	{
		if (canHold) {
			OnBetingCanHold ();
		}
		
		if (ButtonManager.SpinIsPressed) {
			OnBetingSpinPressed ();
		}
		
		if (ButtonManager.BetIsPressed) {
			OnBetingBetPressed ();
		}
		
		if (ButtonManager.LinesIsPressed) {
			OnBetingLinesPressed ();
		}
	}
	
	/// <summary>
	/// The player can stop any spinning, unheld reel. Once all reels have stopped, the game waits
	/// one second and begins counting. After rotatingTime reaches 0, each reel still spinning stops
	/// by itself in a frame where a draw from 0 to i-1 equals 7. With WheelRotated returning 1, i
	/// is 22, a chance of 1 in 22 per reel per frame that shrinks as WheelRotated grows.
	/// </summary>
	private void OnRotating ()
	{
		if (WheelManager.GetWheelState (0) == WheelState.Rotating && ButtonManager.LeftStopIsPressed && holdLeft == false) {
			LCDDisplay.WriteLeftText("STOP");
			
			LightsManager.LeftStopState = LightState.Off;
			WheelManager.StopRotate (0);
			
			AudioManager.PlayButton ();
			AudioManager.PlayStop ();
		}
		
		if (WheelManager.GetWheelState (1) == WheelState.Rotating && ButtonManager.CenterStopIsPressed && holdCenter == false) {
			LCDDisplay.WriteCenterText("STOP");
			
			LightsManager.CenterStopState = LightState.Off;
			WheelManager.StopRotate (1);
			
			AudioManager.PlayButton ();
			AudioManager.PlayStop ();
		}
		
		if (WheelManager.GetWheelState (2) == WheelState.Rotating && ButtonManager.RightStopIsPressed && holdRight == false) {
			LCDDisplay.WriteRightText("STOP");
			
			LightsManager.RightStopState = LightState.Off;
			WheelManager.StopRotate (2);
					
			AudioManager.PlayButton ();
			AudioManager.PlayStop ();
		}
		
		if (WheelManager.AllWheelsStoped ()) {
			SetWaitTime (100);
			CountingState = CountingState.Init;
			State = GameState.Counting;
		} else if (rotatingTime == 0) {
			
			int i = 15 * WheelManager.WheelRotated () + 7;
			
			if (WheelManager.GetWheelState (2) == WheelState.Rotating && UnityEngine.Random.Range (0, i) == 7) {
				LightsManager.RightStopState = LightState.Off;
				WheelManager.StopRotate (2);
				
				AudioManager.PlayStop ();
			}
			if (WheelManager.GetWheelState (1) == WheelState.Rotating && UnityEngine.Random.Range (0, i) == 7) {
				LightsManager.CenterStopState = LightState.Off;
				WheelManager.StopRotate (1);
				
				AudioManager.PlayStop ();
			}
			if (WheelManager.GetWheelState (0) == WheelState.Rotating && UnityEngine.Random.Range (0, i) == 7) {
				LightsManager.LeftStopState = LightState.Off;
				WheelManager.StopRotate (0);
				
				AudioManager.PlayStop ();
			}
		}
		// Decrements last, so auto-stopping first runs on the frame after the count reaches 0.
		if (rotatingTime > 0) rotatingTime--;
	}
	
	/// <summary>
	/// Steps the bet down (20 to 10 to 5 to 1) and then the lines (five to three to one). Each step
	/// applies only while TotalBet still exceeds Credits, so one call can drop several steps. If
	/// TotalBet changed, holds are cleared and "BET TOO HIGH" is shown.
	/// </summary>
	private void SetBetLines ()
	{
		var lastTotalBet = LevelManager.TotalBet;
		if (LevelManager.TotalBet > LevelManager.Credits && LevelManager.Bet == 20) {
			LevelManager.Bet = 10;
		}
		if (LevelManager.TotalBet > LevelManager.Credits && LevelManager.Bet == 10) {
			LevelManager.Bet = 5;
		}
		if (LevelManager.TotalBet > LevelManager.Credits && LevelManager.Bet == 5) {
			LevelManager.Bet = 1;
		}
		if (LevelManager.TotalBet > LevelManager.Credits && LevelManager.Level == PlayLevel.FiveLines) {
			LevelManager.Level = PlayLevel.ThreeLines;
		}
		if (LevelManager.TotalBet > LevelManager.Credits && LevelManager.Level == PlayLevel.ThreeLines) {
			LevelManager.Level = PlayLevel.OneLine;
		}
		if (lastTotalBet != LevelManager.TotalBet) {
			holdLeft = holdCenter = holdRight = false;
			canHold = false;
			LightsManager.LeftStopState = LightsManager.CenterStopState = LightsManager.RightStopState = LightState.Off;

			LCDDisplay.WriteText ("BET TOO HIGH");
		}
	}
	
	private void OnInitCounting ()
	{
		LCDDisplay.ClearInfo ();
		CountingState = CountingState.FirstLine;
	}
	
	/// <summary>
	/// Ends a round. A hold is offered next round only if no hold flag is set, meaning the player
	/// held nothing and no line won, since a win sets all flags. With no credits left, it waits
	/// half a second and goes to GameOver.
	/// </summary>
	private void OnNoCounting ()
	{
		if (LevelManager.Credits > 0) {
			canHold = holdLeft == false && holdCenter == false && holdRight == false;
			holdLeft = holdCenter = holdRight = false;
			
			SetBetLines ();
			SetLinesButton ();
			SetBetButton ();
			
			LightsManager.SpinLightState = LightState.NormalFlashing;
			
			State = GameState.Beting;
		} else {
			SetWaitTime (50);
			State = GameState.GameOver;
		}
	}
	
	/// <summary>
	/// A winning line takes two passes separated by a one-second wait. The first pass flashes the
	/// line and plays a sound. The second pass starts the LCD win animation, lights the line
	/// steadily and marks the win through the hold flags. A losing line does nothing.
	/// </summary>
	private void OnCountingLine ()
	{
		if (draw != WheelItems.Pudlo) {
			if (wining == false) {
				SetWaitTime (100);
				wining = true;
				if (CountingState == CountingState.FirstLine) LightsManager.SetLineOne (LightState.FastFlashing);
				if (CountingState == CountingState.SecondLine) LightsManager.SetLineTwo (LightState.FastFlashing);
				if (CountingState == CountingState.TheerthLine) LightsManager.SetLineThree (LightState.FastFlashing);
				if (CountingState == CountingState.ForthLine) LightsManager.SetLineFor (LightState.FastFlashing);
				if (CountingState == CountingState.FivethLine) LightsManager.SetLineFive (LightState.FastFlashing);
	
				if (draw != WheelItems.Bar)
					AudioManager.PlayWinLine ();
				else
					AudioManager.PlayBAR ();
			} else {
				
				// Hold flags set here mean reels were held for this spin or an earlier line
				// already won. Bar then never draws the jackpot, and ordinary wins use the
				// right-side drawing.
				if (holdLeft || holdCenter || holdRight) {
					
					switch(draw) {
						
					case WheelItems.Bar: 
						LCDDisplay.StartDrawingBAR (LevelManager.Bet);
						break;
					case WheelItems.Siedem: 
						LCDDisplay.StartDrawingSeven (LevelManager.Bet);
						break;
					default: 
						LCDDisplay.StartDrawingWon(10 * LevelManager.Bet,LCDDrawPlace.Right);
						break;
					}
				} else {
					switch(draw) {
						
					case WheelItems.Bar: 
						// The jackpot drawing appears only for Bar on the first line with no hold
						// flag set.
						if (countingState == CountingState.FirstLine) {
							LCDDisplay.StartDrawingJackpot (LevelManager.Bet);
						} else {	
							LCDDisplay.StartDrawingBAR (LevelManager.Bet);
						}
						break;
					case WheelItems.Siedem: 
						LCDDisplay.StartDrawingSeven (LevelManager.Bet);
						break;
					default: 
						LCDDisplay.StartDrawing (10 * LevelManager.Bet);
						break;
					}
				}
				
				if (CountingState == CountingState.FirstLine) {
					LightsManager.SetLineOne (LightState.On);
				}
				if (CountingState == CountingState.SecondLine) {
					LightsManager.SetLineTwo (LightState.On);
				}
				if (CountingState == CountingState.TheerthLine) {
					LightsManager.SetLineThree (LightState.On);
				}
				if (CountingState == CountingState.ForthLine) {
					LightsManager.SetLineFor (LightState.On);
				}
				if (CountingState == CountingState.FivethLine) {
					LightsManager.SetLineFive (LightState.On);
				}
				
				holdLeft = holdCenter = holdRight = true;
				
				SetWaitTime (100);
				wining = false;
			}
		}
	}
	
	private void OnCountingFirstLine ()
	{
		// Draw is read only on the first pass; while wining is true, the same result is reused.
		// The handler advances only after a loss or after the second pass, going to SecondLine for
		// three or five lines and otherwise ending the count.
		if (wining == false) draw = WheelManager.GetFirstLine ();
		OnCountingLine ();
		if (wining == false) {
			draw = WheelItems.Pudlo;
			if (LevelManager.Level == PlayLevel.ThreeLines || LevelManager.Level == PlayLevel.FiveLines) {
				CountingState = CountingState.SecondLine;
			} else {
				CountingState = CountingState.NoCounting;
			}
		}
	}
	
	private void OnCountingSecondLine ()
	{
		if (wining == false) {
			draw = WheelManager.GetSecondLine ();
		}
		OnCountingLine ();
		if (wining == false) {
			draw = WheelItems.Pudlo;
			// Reached only with three or five lines, so the third line always follows.
			CountingState = CountingState.TheerthLine;
		}
	}
	
	private void OnCountingThreethLine ()
	{
		if (wining == false) draw = WheelManager.GetTheerthLine ();
		OnCountingLine ();
		if (wining == false) {
			draw = WheelItems.Pudlo;
			// The fourth and fifth lines are counted only when playing five lines.
			if (LevelManager.Level == PlayLevel.FiveLines) {
				CountingState = CountingState.ForthLine;
			} else {
				CountingState = CountingState.NoCounting;
			}
		}
	}
	
	private void OnCountingForthLine ()
	{
		if (wining == false) draw = WheelManager.GetForthLine ();
		OnCountingLine ();
		if (wining == false) {
			draw = WheelItems.Pudlo;
			CountingState = CountingState.FivethLine;
		}
	}
	
	private void OnCountingFivethLine ()
	{
		if (wining == false) draw = WheelManager.GetFivethLine ();
		OnCountingLine ();
		if (wining == false) {
			draw = WheelItems.Pudlo;
			CountingState = CountingState.NoCounting;
		}
	}
	
	/// <summary>
	/// All line lights are switched off before each step, so a lit line stays visible only through
	/// the wait that follows it.
	/// </summary>
	private void OnCounting ()
	{
		LightsManager.SetAllLines (LightState.Off);
		
		switch (CountingState) {
		
		case CountingState.Init:
			OnInitCounting ();
			break;
		case CountingState.FirstLine:
			OnCountingFirstLine ();
			break;
		case CountingState.SecondLine:
			OnCountingSecondLine ();
			break;
		case CountingState.TheerthLine:
			OnCountingThreethLine ();
			break;
		case CountingState.ForthLine:
			OnCountingForthLine ();
			break;
		case CountingState.FivethLine:
			OnCountingFivethLine ();
			break;
		case CountingState.NoCounting:
			OnNoCounting ();
			break;
		default:
			break;
		}
	}
	
	private void OnGameOver ()
	{
		// The sound and text play on the first frame. At frame 100 the level and bet reset, the
		// rate-it light comes on, and the game returns to Start.
		if (gameCounter == 0) {
			AudioManager.PlayGameOver ();
			LCDDisplay.WriteText ("GAME OVER");
		}
		if (gameCounter == 100) {
			LightsManager.RateItState = LightState.On;
			LevelManager.Level = PlayLevel.OneLine;
			LevelManager.Bet = 1;
			
			LightsManager.RightStopState = LightsManager.CenterStopState = LightsManager.LeftStopState = LightState.Off;
			
			LightsManager.SpinLightState = LightsManager.LinesLightState = LightsManager.BetLightState = LightState.Off;
			
			LCDDisplay.WriteText (string.Empty);
			State = GameState.Start;
		}
		gameCounter++;
	}
	
	void Update ()
	{
		// Measures the frame rate from the last frame time; for example, 0.02 seconds gives 50.
		fps = (int)Math.Round (1 / Time.deltaTime);

		// Frames spent on a busy display do not run handlers and do not count down the wait, so
		// delays start after the display animation ends.
		if (wait == 0 && !LCDDisplay.IsBusy) {
			switch (state) {
			
			case GameState.Initialize:
				OnInitialize ();
				break;
			case GameState.Start:
				OnStart ();
				break;
			case GameState.Beting:
				OnBeting ();
				break;
			case GameState.Rotating:
				OnRotating ();
				break;
			case GameState.Counting:
				OnCounting ();
				break;
			case GameState.GameOver:
				OnGameOver ();
				break;
			}
		}
		
		if ((wait > 0) && !LCDDisplay.IsBusy) wait--;
		// Escape quits the app; on Android, Unity reports the back button as this key.
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
	}
	
	void serialize ()
	{
		string serializeString = GetSerializeString ();
		
		// Five sections are joined with '|' in the order that deserialize splits them. No section
		// may contain '|', or the fields after it shift.
		serializeString += "|" + LCDDisplay.Serialize ();
		serializeString += "|" + LevelManager.Serialize ();
		serializeString += "|" + LightsManager.Serialize ();
		serializeString += "|" + WheelManager.Serialize ();

		StateIO.SaveData (serializeString);
	}
	
	/// <summary>
	/// An empty save leaves every value unchanged. A damaged save is dropped whole: on any parse or
	/// index error the values from before the load are read back in.
	/// </summary>
	void deserialize ()
	{
		string before = GetSerializeString () + "|" + LCDDisplay.Serialize () + "|" + LevelManager.Serialize ()
			+ "|" + LightsManager.Serialize () + "|" + WheelManager.Serialize ();
		// The loop returns after the first pass that does not throw, so the snapshot is replayed
		// only after the saved text fails. A failure of the snapshot itself is ignored.
		for (int i = 0; i < 2; i++) {
			try {
				string text = i == 0 ? StateIO.LoadData () : before;
				if (text.Length > 0) {
					string[] arrayString = text.Split ('|');
					
					DeserializeString (arrayString [0]);
					
					LCDDisplay.Deserialize (arrayString [1]);
					LevelManager.Deserialize (arrayString [2]);
					LightsManager.Deserialize (arrayString [3]);
					WheelManager.Deserialize (arrayString [4]);
				}
				return;
			} catch {
			}
		}
	}

    private const string BannerID = "YOUR_ADMOB_BANNER_UNIT_ID";
    private GoogleMobileAds.Api.BannerView bannerView;
    GoogleMobileAds.Api.AdRequest request;


	/// <summary>
	/// Loads the saved state again, and keeps the bet light off if the game is on the start screen.
	/// It then creates a top smart banner and loads one ad request into it.
	/// </summary>
	public void Start() {
		deserialize();
		if (state == GameState.Start) {
            LightsManager.BetLightState = LightState.Off;
		}

        bannerView = new GoogleMobileAds.Api.BannerView(BannerID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
        request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        bannerView.LoadAd(request);
	}

    void interstitial_AdLoaded(object sender, EventArgs e) {
    }

	/// <summary>
	/// Restores the saved state before any Start or Update runs.
	/// </summary>
	public void Awake() {
		deserialize();
	}
	
	void OnApplicationQuit ()
	{
		serialize ();
   	}
	
	/// <summary>
	/// Saves when focus is lost and reloads when it returns, so the state survives the app being
	/// sent to the background.
	/// </summary>
	void OnApplicationFocus (bool focusStatus)
	{
		if (!focusStatus) {
			serialize ();
		} else {
			deserialize ();
		}
	}
	
	/// <summary>
	/// Saves on pause and reloads on resume, mirroring the focus handling.
	/// </summary>
	void OnApplicationPause (bool pauseStatus)
	{
		if (!pauseStatus) {
			deserialize ();
		} else {
			serialize ();
		}
	}
	
	public void OnGUI() {
    }
}

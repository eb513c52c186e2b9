using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// A fresh start of the game in the example's scene, with its own save folder, as a new process
/// would have it: every static of the game and the engine stand-in is set back first.
/// </summary>
public class Game
{
	public Scene Scene;
	public StringWriter Output = new StringWriter ();
	public string Folder = Directory.CreateTempSubdirectory ().FullName;

	public Game ()
	{
		Console.SetOut (Output);
		Restart ();
	}

	// The statics as they are before any game runs, with their arrays and lists copied anew for
	// each start.
	static FieldInfo[] statics = typeof (GameManager).Assembly.GetTypes ()
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly && !f.DeclaringType.IsGenericTypeDefinition).ToArray ();
	static object[] initial = statics.Select (f => Copy (f.GetValue (null))).ToArray ();

	static object Copy (object value)
	{
		if (value is Array)
			return ((Array)value).Clone ();
		if (value is IList)
			return Activator.CreateInstance (value.GetType (), value);
		return value;
	}

	public void Restart ()
	{
		for (int i = 0; i < statics.Length; i++)
			statics [i].SetValue (null, Copy (initial [i]));
		Application.persistentDataPath = Folder;
		Scene = new Scene ();
	}

	public void Run (int frames)
	{
		Scene.Run (frames);
	}

	/// <summary>
	/// Clicks an object and runs the two frames it takes to reach GameManager.
	/// </summary>
	public void Press (params string[] names)
	{
		foreach (string name in names)
			Scene.Click (name);
		Run (2);
	}

	public string Text {
		get { return LCDDisplay.Serialize ().Split (';') [1]; }
	}

	public string[] Info {
		get { return LCDDisplay.Serialize ().Split (';').Skip (2).Take (3).ToArray (); }
	}

	public bool Lit (string name)
	{
		return Scene.Status ().Split (" | ") [3].Split (' ').Contains (name);
	}

	/// <summary>
	/// Leaves the start screen with 100 credits, then sets bet and lines with their buttons.
	/// </summary>
	public void NewGame (int betClicks = 0, int linesClicks = 0)
	{
		Run (2);
		Press ("SpinButton");
		for (int i = 0; i < betClicks; i++)
			Press ("BetButton");
		for (int i = 0; i < linesClicks; i++)
			Press ("LinesButton");
	}

	public void Spin (float left, float center, float right, int frames = 1200)
	{
		Press ("SpinButton");
		Stop (left, center, right, frames);
	}

	/// <summary>
	/// Stops the reels with their buttons and sets the angles they rest on, then runs on.
	/// </summary>
	public void Stop (float left, float center, float right, int frames)
	{
		Press ("LeftStopButton", "CenterStopButton", "RightStopButton");
		for (int i = 0; i < 100 && !WheelManager.AllWheelsStoped (); i++)
			Run (1);
		float[] angles = { left, center, right };
		for (int i = 0; i < 3; i++) {
			WheelManager.SetWheelAngle (i, angles [i]);
			WheelManager.SetWheelDelta (i, 0);
		}
		Run (frames);
	}

	/// <summary>
	/// Runs until the LCD shows the text, at most a thousand frames.
	/// </summary>
	public void RunUntil (string text)
	{
		for (int i = 0; i < 1000 && Text != text; i++)
			Run (1);
	}

	public static Color Pixel (Texture2D texture, int x, int y)
	{
		return texture.GetPixels (x, y, 1, 1) [0];
	}
}

using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the host's part, as Unity would: builds the scene's objects with their scripts and blank
/// placeholder art, sends Awake and Start, then runs frames at 60 a second and feeds clicks.
/// </summary>
public class Scene
{
	public int Frame;
	
	public Scene ()
	{
		GameObject manager = new GameObject ("GameManager");
		manager.AddComponent<GameManager> ();
		AudioManager audio = manager.AddComponent<AudioManager> ();
		foreach (FieldInfo field in typeof (AudioManager).GetFields ().Where (f => f.FieldType == typeof (AudioClip))) {
			AudioClip clip = new AudioClip ();
			clip.name = field.Name;
			field.SetValue (audio, clip);
		}
		
		GameObject lcd = new GameObject ("LCDDisplay");
		lcd.AddComponent<SpriteRenderer> ();
		LCDDisplayDriver driver = lcd.AddComponent<LCDDisplayDriver> ();
		driver.Ascii = new Texture2D (230, 350, TextureFormat.ARGB32, false);
		driver.SmallDigit = new Texture2D (190, 27, TextureFormat.ARGB32, false);
		driver.Fruits = new Texture2D (99, 1188, TextureFormat.ARGB32, false);
		
		// Each of these shows a sprite, and most carry the script of the same name.
		string[] sprites = { "Description", "SpinButton", "BetButton", "LinesButton", "LeftStopButton",
			"CenterStopButton", "RightStopButton", "RateIt", "FacebookButton", "PresBetButon", "LeftTopLight",
			"LeftCenterLight", "LeftBottomLight", "RightTopLight", "RightCenterLight", "RightBottomLight",
			"OneLine", "ThreeLines", "FiveLines", "col" };
		foreach (string name in sprites) {
			GameObject gameObject = new GameObject (name);
			gameObject.AddComponent<SpriteRenderer> ();
			Type script = typeof (GameManager).Assembly.GetType (name);
			if (script != null)
				gameObject.AddComponent (script);
		}
		
		GameObject fill = new GameObject ("FillLight");
		fill.AddComponent<Light> ();
		fill.AddComponent<FillLight> ();
		
		GameObject dots = new GameObject ("TextureScript");
		dots.AddComponent<Renderer> ();
		dots.AddComponent<TextureScript> ();
		
		for (int i = 0; i < 3; i++)
			new GameObject ("Wheel" + i).AddComponent<WheelRotate> ().WheelNumber = i;
		GameObject.Find ("PresBetButon").GetComponent<PresBetButon> ().Kolo = GameObject.Find ("Wheel0");
		
		Send ("Awake");
		Send ("Start");
	}
	
	/// <summary>
	/// Calls the message, a method of that name however private, on every script that has it.
	/// </summary>
	public void Send (string message, params object[] args)
	{
		foreach (GameObject gameObject in GameObject.All.ToArray ())
			Send (gameObject, message, args);
	}
	
	private static void Send (GameObject gameObject, string message, object[] args)
	{
		foreach (Component component in gameObject.Components.OfType<MonoBehaviour> ().ToArray ()) {
			MethodInfo method = component.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (component, args);
		}
	}
	
	/// <summary>
	/// Runs frames until they are done or the game has asked to quit.
	/// </summary>
	public void Run (int frames)
	{
		for (int i = 0; i < frames && !Application.QuitRequested; i++) {
			Time.time = Time.fixedTime = Frame * Time.deltaTime;
			Send ("Update");
			Input.KeysDown.Clear ();
			Frame++;
		}
	}
	
	/// <summary>
	/// Clicks the named object; false when there is none.
	/// </summary>
	public bool Click (string name)
	{
		GameObject gameObject = GameObject.Find (name);
		if (gameObject == null)
			return false;
		Send (gameObject, "OnMouseDown", null);
		return true;
	}
	
	public void Press (KeyCode key)
	{
		Input.KeysDown.Add (key);
		Run (1);
	}
	
	/// <summary>
	/// The frame, the LCD, the credits, bet and lines, and the objects whose renderer or light is on.
	/// </summary>
	public string Status ()
	{
		var lit = GameObject.All.Where (o => o.Components.Any (c => (c is Renderer && ((Renderer)c).enabled) || (c is Light && ((Light)c).enabled)));
		return "frame " + Frame + " | " + LCDDisplay.Serialize () + " | " + LevelManager.Serialize () + " | "
			+ string.Join (" ", lit.Select (o => o.name));
	}
}

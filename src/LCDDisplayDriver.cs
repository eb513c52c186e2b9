/*
 * Creates an LCD texture sized LCDDisplay.X by LCDDisplay.Y, shows it as this object's sprite and
 * passes itself to LCDDisplay.InitLCD. Each frame, LCDDisplay.ScreenUpdate draws and Apply uploads
 * the pixels.
 */
using UnityEngine;

/// <summary>
/// This class must be attached to LCDDisplay GameObject.
/// </summary>
public class LCDDisplayDriver : MonoBehaviour {

    public Texture2D Lcd;
    public Texture2D Ascii;
    public Texture2D SmallDigit;
    public Texture2D BigDigit;
    public Texture2D Fruits;

    public SpriteRenderer Description;

	void Start () {
		Lcd = new Texture2D (LCDDisplay.X, LCDDisplay.Y, TextureFormat.ARGB32, false);
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (Lcd, new Rect (0.0f, 0.0f, LCDDisplay.X, LCDDisplay.Y), new Vector2 (0.5f, 0.5f), 100f);
		Description = GameObject.Find ("Description").GetComponent<SpriteRenderer> ();
		// InitLCD runs before Apply, so its initial drawing is uploaded.
		LCDDisplay.InitLCD (this);
		Lcd.Apply ();
	}

	public Color[] GetAsciiChar(char znak) {
		// Glyphs start at space and sit ten per row in 23x35 cells: 'A' (65) gives index 33, x=69,
		// y=105.
		int index = znak - 32;
		int x = 23 * (index % 10);
		int y = 35 * (index / 10);
		return Ascii.GetPixels (x, y, 23, 35);
	}
	public Color[] GetSmallDigit(int digit) {
		return SmallDigit.GetPixels (digit * 19, 0, 19, 27);
	}
	public Color[] GetFruit (int fruit) {
		return Fruits.GetPixels (0, fruit * 99, 99, 99);
	}


	void Update () {
		LCDDisplay.ScreenUpdate ();
		Lcd.Apply();
	}
}

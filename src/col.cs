/*
 * Shows a 427 by 99 texture as a sprite and fills it with black 3x3 squares, one per frame, row
 * band by row band, then restores the cleared pixels and starts over.
 */
using UnityEngine;

public class col : MonoBehaviour
{
	int i;
	int j=0;
	Color[] CzystaTablica;
	Texture2D textura;
	const int X = 427;
	const int Y = 99;
	
	void Start () 
	{
		CzystaTablica  = new Color[X * Y];
		
		textura = 	new Texture2D(X, Y, TextureFormat.ARGB32, false);
		
		for(int x=0;x<X;x++)
		{
			for(int y=0;y<Y;y++)
			{
				CzystaTablica[x+x*y] = Color.clear;
			}	
		}
		
		// The sprite covers the whole texture, with its pivot at the center and 100 pixels per
		// unit.
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(textura, new Rect(0,0, X, Y), new Vector2(0.5f, 0.5f), 100.0f);
		
		textura.SetPixels(CzystaTablica);
		textura.Apply();
	}
	
	void Update () 
	{
		if(j<Y)
		{	
			textura.SetPixel(i, j, Color.black);
			textura.SetPixel(i + 1, j, Color.black);
			textura.SetPixel(i + 2, j, Color.black);

			textura.SetPixel(i, j + 1, Color.black);
			textura.SetPixel(i + 1, j + 1, Color.black);
			textura.SetPixel(i + 2, j + 1, Color.black);

			textura.SetPixel(i, j + 2, Color.black);
			textura.SetPixel(i + 1, j + 2, Color.black);
			textura.SetPixel(i + 2, j + 2, Color.black);
		
			i=i+4;
		
			// Squares start at x = 0, 4, … 424, which makes 107 per band; bands start at y = 0, 4,
			// … 96, so the reset comes after 25 bands.
			if(i > X)
			{
				i=0;
				j=j+4;
			}
		}
		else
		{
			textura.SetPixels(CzystaTablica);
			i=0;
			j=0;
		}
		textura.Apply(false);		
		

	}
}

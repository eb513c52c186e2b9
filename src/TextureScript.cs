/*
 * Fills a 254 by 75 texture with black 2x2 squares, one per frame, row band by row band, then
 * restores the cleared pixels and starts over.
 */
using UnityEngine;

public class TextureScript : MonoBehaviour {
	int i;
	int j=0;
	Color[] CzystaTablica;
	Texture2D textura;
	void Start () 
	{
		CzystaTablica = new Color[254*75];
		
		textura = 	new Texture2D(254, 75, TextureFormat.ARGB32, false);
		
		for(int x=0;x<254;x++)
		{
			for(int y=0;y<75;y++)
			{
				CzystaTablica[x+x*y] = Color.clear;
			}	
		}

		
		textura.SetPixels(CzystaTablica);
		
		textura.Apply();
		
		

		
		GetComponent<Renderer>().material.mainTexture	= textura;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if(j<75)
		{	
			textura.SetPixel(i, j, Color.black);
			textura.SetPixel(i+1, j, Color.black);
			textura.SetPixel(i, j+1, Color.black);
			textura.SetPixel(i+1, j+1, Color.black);
		
			i=i+3;
		
			// Squares land at x = 0, 3, … 252, which makes 85 per band; bands sit at y = 0, 3, …
			// 72, so the reset comes after 25 bands.
			if(i >254)
			{
				i=0;
				j=j+3;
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

// A stand-in for the Unity engine, not Unity: renderers, lights and textures. Nothing is drawn on
// a screen; a texture keeps its pixels in a Color array, row 0 at the bottom as in Unity.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Light : Behaviour
	{
	}

	public enum TextureFormat
	{
		ARGB32
	}

	public class Texture
	{
	}

	public class Texture2D : Texture
	{
		public readonly int width, height;
		Color[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels (int x, int y, int blockWidth, int blockHeight)
		{
			Color[] block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				System.Array.Copy (pixels, x + (y + j) * width, block, j * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels (Color[] colors)
		{
			SetPixels (0, 0, width, height, colors);
		}

		public void SetPixels (int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++)
				System.Array.Copy (colors, j * blockWidth, pixels, x + (y + j) * width, blockWidth);
		}

		public void SetPixel (int x, int y, Color color)
		{
			pixels [x + y * width] = color;
		}

		public void Apply ()
		{
		}

		public void Apply (bool updateMipmaps)
		{
		}
	}

	public class Sprite
	{
		public Texture2D texture;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			Sprite sprite = new Sprite ();
			sprite.texture = texture;
			return sprite;
		}
	}
}

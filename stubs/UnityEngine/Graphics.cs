// Stand-in for the Unity engine (UnityEngine): only the members the renderer calls; draws nothing.
namespace UnityEngine
{
	public static class Graphics
	{
		/// <summary>
		/// Draws nothing: there is no screen.
		/// </summary>
		public static void DrawTexture(Rect screenRect, Texture texture)
		{
		}
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public class Texture : Object
	{
	}

	/// <summary>
	/// Holds no pixels.
	/// </summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}
}

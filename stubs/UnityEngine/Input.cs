// Stand-in for the Unity engine (UnityEngine): only the members this project calls; draws nothing.
namespace UnityEngine
{
	using System.Collections.Generic;

	/// <summary>
	/// Input as EngineHost sets it: keys pressed for one frame and one mouse button.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseHeld;
		internal static bool mousePressed;
		internal static bool mouseReleased;

		public static DeviceOrientation deviceOrientation { get; }

		/// <summary>
		/// In screen pixels, y up from the bottom edge. (System.Numerics: this stand-in defines no Vector3.)
		/// </summary>
		public static System.Numerics.Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		/// <summary>
		/// A key press lasts one frame here, so this matches GetKey.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return GetKey(key);
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mousePressed;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseReleased;
		}
	}

	/// <summary>
	/// Only the keys the code reads, plus Escape (the back key).
	/// </summary>
	public enum KeyCode
	{
		Tab = 9,
		Return = 13,
		Escape = 27,
		F7 = 288,
		F11 = 292,
		F12 = 293,
	}
}

// Stand-in for Unity's UI components (UnityEngine.UI): only the members this project calls; draws nothing.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Text : MonoBehaviour
	{
		public string text { get; set; } = string.Empty;
	}

	/// <summary>
	/// A one-line text field. It is focused only through EngineHost.SetFocusedInput, and EngineHost.Type types into it.
	/// </summary>
	public class InputField : MonoBehaviour
	{
		internal static InputField focused;

		public string text { get; set; } = string.Empty;

		public bool isFocused
		{
			get { return focused == this; }
		}

		/// <summary>
		/// No caret or selection is kept, so there is nothing to move.
		/// </summary>
		public void MoveTextEnd(bool shift)
		{
		}
	}
}

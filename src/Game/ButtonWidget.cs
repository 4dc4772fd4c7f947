using System;
using Impeller;

namespace Game
{
	/// <summary>
	/// The menu cards' and food-web icons' button: a TouchButtonWidget that shows normal, and
	/// highlighted while pressed.
	/// </summary>
	public class ButtonWidget : TouchButtonWidget
	{
		public ButtonWidget(Scene normal, Scene highlighted, Action onSelect)
			: base(normal, highlighted, onSelect)
		{
		}
	}
}

using System;

namespace Impeller
{
	/// <summary>
	/// A button that shows highlighted while pressed and calls onSelect when a touch that went
	/// down on it is released on it. It hit-tests normal's bounds in its own local frame, so it
	/// works wherever the scene is moved, scaled or turned.
	/// </summary>
	public sealed class ButtonWidget : IWidget
	{
		private readonly Scene normal;
		private readonly Scene highlighted;
		private readonly Action onSelect;
		private readonly Rectangle hitRegion;
		private bool isPressed;

		public ButtonWidget(Scene normal, Scene highlighted, Action onSelect)
		{
			this.normal = normal;
			this.highlighted = highlighted;
			this.onSelect = onSelect;
			hitRegion = normal.Bounds;
			Scene = Scene.Dynamic(() => Scene.Group(
				Scene.EventHandler<TouchDownEvent>(OnTouchDown),
				Scene.EventHandler<TouchMotionEvent>(OnTouchMotion),
				Scene.EventHandler<TouchUpEvent>(OnTouchUp),
				isPressed ? this.highlighted : this.normal));
		}

		public Scene Scene { get; private set; }

		private void OnTouchDown(TouchDownEvent evt)
		{
			if (hitRegion.Contains(evt.Position))
				isPressed = true;
		}

		private void OnTouchMotion(TouchMotionEvent evt)
		{
			// Dragging off the button cancels the press.
			if (!hitRegion.Contains(evt.Position))
				isPressed = false;
		}

		private void OnTouchUp(TouchUpEvent evt)
		{
			if (isPressed && hitRegion.Contains(evt.Position))
				onSelect();
			isPressed = false;
		}
	}
}

/*
 * A tappable button drawn as a dynamic scene group: the touch handlers come first, then an
 * optional background, then a face chosen from the pressed flag and the enabled state. A touch
 * down inside the hit region arms the button. A touch up inside while armed releases it and fires
 * the click if enabled. Dragging outside disarms it without a click.
 */
using System;
using System.Collections.Generic;
using Impeller;

namespace Game
{
	public class TouchButtonWidget : IWidget
	{
		public Scene Scene { get; private set; }

		private readonly Maybe<Scene> backgroundScene;
		private readonly Maybe<Scene> releasedDisabled;
		private readonly Maybe<Scene> pressedDisabled;

		private readonly Scene releasedScene;
		private readonly Scene pressedScene;
		private readonly Action onClick;

		private bool isPressed;

		public TouchButtonWidget(Scene releasedScene, Scene pressedScene, Action onClick)
		{
			this.releasedScene = releasedScene;
			this.pressedScene = pressedScene;
			this.onClick = onClick;
			this.IsEnabled = true;
			// The hit region is the released scene's bounding rectangle, taken once here; assign
			// HitRegion to change it later.
			this.HitRegion = new Polygon(new Vector2[] {
				this.releasedScene.Bounds.TopLeft, this.releasedScene.Bounds.TopRight,
				this.releasedScene.Bounds.BottomRight, this.releasedScene.Bounds.BottomLeft});

			this.Scene = Scene.Dynamic(() => Scene.Group(this.GetAllScenes()));
		}

		public TouchButtonWidget(Scene backGround,
			Scene normal, Scene highlighted,
			Scene pressedDown, Scene pressedUp, Action onTouchTap)
			:this(pressedDown, pressedUp, onTouchTap)
		{
			// The two extra faces work only as a pair: both must be present for a disabled button
			// to show them.
			this.backgroundScene = backGround;
			this.releasedDisabled = normal;
			this.pressedDisabled = highlighted;
		}

		public bool IsPressed
		{
			get
			{
				return this.isPressed;
			}
		}

		public bool IsEnabled
		{
			get;
			set;
		}

		public Polygon HitRegion
		{
			get;
			set;
		}

		private IEnumerable<Scene> GetAllScenes()
		{
			yield return Scene.EventHandler<TouchDownEvent>(this.OnTouchDown);
			yield return Scene.EventHandler<TouchUpEvent>(this.OnTouchUp);
			yield return Scene.EventHandler<TouchMotionEvent>(this.OnTouchMotion);

			if(backgroundScene.HasValue)
				yield return backgroundScene.Value;

			// A disabled button that is still pressed shows pressedDisabled. If either disabled
			// face is missing, the enabled faces are shown whatever IsEnabled says.
			if(releasedDisabled.HasValue && pressedDisabled.HasValue && !IsEnabled)
				yield return isPressed ? pressedDisabled.Value : releasedDisabled.Value;
			else
				yield return isPressed ? this.pressedScene : this.releasedScene;
		}

		private void OnTouchDown(TouchDownEvent evt)
		{
			if(this.HitRegion.Contains(evt.Position) && IsEnabled)
			{
				this.isPressed = true;
				Sounds.ButtonPress.Play();
			}
		}
		private void OnTouchUp(TouchUpEvent evt)
		{
			if(this.HitRegion.Contains(evt.Position) && this.isPressed)
			{
				this.isPressed = false;
				Sounds.ButtonRelease.Play();
				// The press is cleared even when the button is disabled, so disabling it mid-press
				// releases without a click.
				if(IsEnabled)
				{
					this.onClick();
				}
			}
		}

		private void OnTouchMotion(TouchMotionEvent evt)
		{
			if(!this.HitRegion.Contains(evt.Position) && this.isPressed)
			{
				this.isPressed = false;
				Sounds.ButtonRelease.Play();
			}
		}

	}
}

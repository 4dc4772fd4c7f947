using System.Linq;
using Impeller;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's start and loop on Unity: sets the platform, picks the logical resolution, creates
	/// MainState, and each frame turns Unity input into Impeller events, runs the program state and
	/// its transitions, and draws the displayed scene.
	/// </summary>
	public class UnityBehavior : MonoBehaviour
	{
		/// <summary>
		/// Screen-to-logical scale factors: states scale their logical layout by these about its centre.
		/// </summary>
		public static float width = 1f;
		public static float height = 1f;
		public static bool isPortrait;

		LogicalResolution resolution;
		IProgramState state;
		Scene stateScene;
		Scene oldScene;
		ITransition transition;
		float transitionTime;
		Maybe<Impeller.Vector2> lastTouch = Maybe.Nothing;
		readonly Renderer renderer = new Renderer();

		/// <summary>
		/// A tablet is a screen of seven inches or more across, where the screen reports its dpi.
		/// </summary>
		public static bool IsTablet()
		{
			if (Screen.dpi <= 0)
				return false;
			return System.Math.Sqrt(Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi >= 7.0;
		}

		void Awake()
		{
			Global.Platform = new UnityPlatform();
			isPortrait = Screen.height > Screen.width;
			if (isPortrait)
				resolution = Resolutions.iPhone5;
			else
			{
				float aspect = Screen.width / (float)Screen.height;
				resolution = new[] { Resolutions.Tegra3, Resolutions.iPad3 }
					.OrderBy(r => System.Math.Abs(r.Size.I / (float)r.Size.J - aspect)).First();
			}
			width = Screen.width / (float)resolution.Size.I;
			height = Screen.height / (float)resolution.Size.J;
			SetState(new MainState());
		}

		void SetState(IProgramState next)
		{
			state = next;
			stateScene = next.BuildScene(default(InputMethod), resolution);
			Debug.Log("UnityBehavior: " + next.GetType().Name);
		}

		Scene DisplayedScene
		{
			get
			{
				if (transition == null)
					return stateScene;
				return transition.GetScene(oldScene, stateScene, transitionTime / transition.Duration, resolution);
			}
		}

		void Update()
		{
			float elapsed = Time.deltaTime;
			if (transition != null)
			{
				transitionTime += elapsed;
				if (transitionTime >= transition.Duration)
					transition = null;
			}
			var scene = DisplayedScene;
			if (transition == null)
				DispatchInput(scene);
			scene.Dispatch(new UpdateEvent(elapsed));

			var command = state.Update(elapsed);
			if (command.NextState != null)
			{
				SetState(command.NextState);
				if (command.Transition != null)
				{
					oldScene = scene;
					transition = command.Transition;
					transitionTime = 0f;
				}
				scene = DisplayedScene;
			}
			MusicManager.Update(elapsed);
			renderer.Offset = CentreOffset;
			scene.Draw(renderer);
		}

		/// <summary>
		/// Screen positions (y-down) plus this give positions in the logical layout, which is centred on the screen.
		/// </summary>
		Impeller.Vector2 CentreOffset
		{
			get { return new Impeller.Vector2(resolution.Size.I - Screen.width, resolution.Size.J - Screen.height) * 0.5f; }
		}

		void DispatchInput(Scene scene)
		{
			// The logical layout is centred on the screen; positions are y-down.
			var position = new Impeller.Vector2(Input.mousePosition.X, Screen.height - Input.mousePosition.Y) + CentreOffset;
			if (Input.GetMouseButtonDown(0))
			{
				scene.Dispatch(new TouchDownEvent(0, position));
				lastTouch = position;
			}
			else if (Input.GetMouseButton(0) && lastTouch.HasValue && lastTouch.Value != position)
			{
				scene.Dispatch(new TouchMotionEvent(0, position, position - lastTouch.Value));
				lastTouch = position;
			}
			if (Input.GetMouseButtonUp(0))
			{
				scene.Dispatch(new TouchUpEvent(0, position));
				lastTouch = Maybe.Nothing;
			}
			if (Input.GetKeyDown(KeyCode.Escape))
				scene.Dispatch(new BackPressedEvent());
		}

		/// <summary>
		/// Hands each quad to Unity as a screen rectangle.
		/// </summary>
		class Renderer : ISceneRenderer
		{
			readonly Texture2D texture = new Texture2D(1, 1);
			public Impeller.Vector2 Offset;

			public void DrawQuad(Impeller.Texture texture, Impeller.Vector2 topLeft, Impeller.Vector2 topRight, Impeller.Vector2 bottomRight, Impeller.Vector2 bottomLeft, float z, Color4 tint, Color4 overlay)
			{
				float left = System.Math.Min(System.Math.Min(topLeft.X, topRight.X), System.Math.Min(bottomLeft.X, bottomRight.X));
				float top = System.Math.Min(System.Math.Min(topLeft.Y, topRight.Y), System.Math.Min(bottomLeft.Y, bottomRight.Y));
				float right = System.Math.Max(System.Math.Max(topLeft.X, topRight.X), System.Math.Max(bottomLeft.X, bottomRight.X));
				float bottom = System.Math.Max(System.Math.Max(topLeft.Y, topRight.Y), System.Math.Max(bottomLeft.Y, bottomRight.Y));
				Graphics.DrawTexture(new Rect(left - Offset.X, top - Offset.Y, right - left, bottom - top), this.texture);
			}
		}
	}
}

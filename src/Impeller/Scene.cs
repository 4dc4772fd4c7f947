using System;
using System.Collections.Generic;
using System.Linq;

namespace Impeller
{
	/// <summary>
	/// An immutable tree of drawable content; every operator returns a new Scene. Coordinates are
	/// logical pixels, y down. Dynamic nodes are evaluated again each time the scene is drawn,
	/// measured or sent an event, while operators that read Bounds (layout, Center, Move...) use
	/// the bounds at the time they are called.
	/// </summary>
	public abstract class Scene
	{
		/// <summary>
		/// Draws nothing and has zero bounds.
		/// </summary>
		public static readonly Scene Empty = new GroupNode(new Scene[0]);

		/// <summary>
		/// The tint that WithNightEffect reaches at intensity 1.
		/// </summary>
		private static readonly Color4 NightTint = new Color4(0.45f, 0.5f, 0.75f, 1.0f);

		/// <summary>
		/// The overlay that adds nothing.
		/// </summary>
		private static readonly Color4 NoOverlay = new Color4(0f, 0f, 0f, 0f);

		private static readonly Texture SolidTexture = new Texture(GLTexture.FromTexFile(new Index2(1, 1), false, "Solid", false, false), new Rectangle(0, 0, 1, 1));

		private Scene()
		{
		}

		#region Leaves

		/// <summary>
		/// The texture drawn at (0, 0) at its pixel size.
		/// </summary>
		public static Scene FromTexture(Texture texture)
		{
			return new QuadNode(texture, new Rectangle(Vector2.Zero, texture.Size));
		}

		/// <summary>
		/// The part source of the texture (in the texture's own pixels) stretched over destination.
		/// </summary>
		public static Scene Quad(Rectangle destination, Rectangle source, Texture texture)
		{
			return new QuadNode(texture.CreateSubtexture(source), destination);
		}

		public static Scene RectangleFilled(Rectangle rectangle, Color4 color)
		{
			return new QuadNode(SolidTexture, rectangle).WithColor(color);
		}

		public static Scene RectangleFilled(float width, float height, Color4 color)
		{
			return RectangleFilled(new Rectangle(0, 0, width, height), color);
		}

		/// <summary>
		/// A border-coloured rectangle with the fill drawn over it, inset by borderThickness.
		/// </summary>
		public static Scene RectangleWithBorder(float width, float height, Color4 fill, Color4 border, float borderThickness)
		{
			return Group(
				RectangleFilled(width, height, border),
				RectangleFilled(new Rectangle(borderThickness, borderThickness, width - 2 * borderThickness, height - 2 * borderThickness), fill));
		}

		/// <summary>
		/// Draws nothing but counts in Bounds.
		/// </summary>
		public static Scene Space(Rectangle rectangle)
		{
			return new SpaceNode(rectangle);
		}

		public static Scene Space(float width, float height)
		{
			return new SpaceNode(new Rectangle(0, 0, width, height));
		}

		/// <summary>
		/// Bitmap-font text with its top-left at (0, 0), wrapped at spaces so no line is wider than
		/// wrapWidth (a single word wider than that keeps its own line). AlignCenter centres each
		/// line within the widest one.
		/// </summary>
		public static Scene Text(string text, Font font, TextSettings settings = TextSettings.None, int wrapWidth = 1024)
		{
			var layout = font.Layout(text, settings, wrapWidth);
			return new TextNode(layout.Glyphs.ToArray(), new Rectangle(Vector2.Zero, layout.Size));
		}

		/// <summary>
		/// An invisible node that receives every event of type T sent to the scene, wherever it
		/// happened; positions arrive in this node's local frame.
		/// </summary>
		public static Scene EventHandler<T>(Action<T> handler)
		{
			return new HandlerNode<T>(handler);
		}

		/// <summary>
		/// An invisible marker whose position FindPushpin reports.
		/// </summary>
		public static Scene Pushpin(PushpinHandle handle, Vector2 offset = default(Vector2))
		{
			return new PushpinNode(handle, offset);
		}

		#endregion

		#region Composition

		/// <summary>
		/// The children drawn in order; bounds are their union.
		/// </summary>
		public static Scene Group(params Scene[] scenes)
		{
			return new GroupNode((Scene[])scenes.Clone());
		}

		public static Scene Group(IEnumerable<Scene> scenes)
		{
			return new GroupNode(scenes.ToArray());
		}

		/// <summary>
		/// Content produced by the function each time the scene is drawn, measured or sent an event.
		/// </summary>
		public static Scene Dynamic(Func<Scene> function)
		{
			return new DynamicNode(function);
		}

		/// <summary>
		/// Stacks the scenes top to bottom with spacing between their bounds (negative overlaps),
		/// aligned within the widest; the column's top-left is at (0, 0).
		/// </summary>
		public static Scene Column(AlignHorizontally alignment, float spacing, params Scene[] scenes)
		{
			return Column(alignment, spacing, (IEnumerable<Scene>)scenes);
		}

		public static Scene Column(AlignHorizontally alignment, float spacing, IEnumerable<Scene> scenes)
		{
			var items = scenes.Select(s => new KeyValuePair<Scene, Rectangle>(s, s.Bounds)).ToList();
			var width = items.Count == 0 ? 0 : items.Max(i => i.Value.Width);
			var y = 0.0f;
			var placed = new List<Scene>();
			foreach (var item in items)
			{
				var b = item.Value;
				var x = alignment == AlignHorizontally.Left ? 0 : alignment == AlignHorizontally.Center ? (width - b.Width) / 2 : width - b.Width;
				placed.Add(item.Key.Translate(x - b.Left, y - b.Top));
				y += b.Height + spacing;
			}
			return new GroupNode(placed.ToArray());
		}

		/// <summary>
		/// Lines the scenes up left to right with spacing between their bounds, aligned within the
		/// tallest; the row's top-left is at (0, 0).
		/// </summary>
		public static Scene Row(AlignVertically alignment, float spacing, params Scene[] scenes)
		{
			return Row(alignment, spacing, (IEnumerable<Scene>)scenes);
		}

		public static Scene Row(AlignVertically alignment, float spacing, IEnumerable<Scene> scenes)
		{
			var items = scenes.Select(s => new KeyValuePair<Scene, Rectangle>(s, s.Bounds)).ToList();
			var height = items.Count == 0 ? 0 : items.Max(i => i.Value.Height);
			var x = 0.0f;
			var placed = new List<Scene>();
			foreach (var item in items)
			{
				var b = item.Value;
				placed.Add(item.Key.Translate(x - b.Left, AlignedTop(alignment, height, b.Height) - b.Top));
				x += b.Width + spacing;
			}
			return new GroupNode(placed.ToArray());
		}

		/// <summary>
		/// Like Row, but every scene is centred in a cell as wide as the widest one, so the scenes
		/// sit on an even pitch of that width plus spacing.
		/// </summary>
		public static Scene EvenlySpacedRow(AlignVertically alignment, float spacing, Scene[] scenes)
		{
			var bounds = scenes.Select(s => s.Bounds).ToArray();
			var width = bounds.Length == 0 ? 0 : bounds.Max(b => b.Width);
			var height = bounds.Length == 0 ? 0 : bounds.Max(b => b.Height);
			var placed = new Scene[scenes.Length];
			for (var i = 0; i < scenes.Length; ++i)
			{
				var b = bounds[i];
				var x = i * (width + spacing) + (width - b.Width) / 2;
				placed[i] = scenes[i].Translate(x - b.Left, AlignedTop(alignment, height, b.Height) - b.Top);
			}
			return new GroupNode(placed);
		}

		private static float AlignedTop(AlignVertically alignment, float lineHeight, float height)
		{
			if (alignment == AlignVertically.Top)
				return 0;
			if (alignment == AlignVertically.Center)
				return (lineHeight - height) / 2;
			return lineHeight - height;
		}

		/// <summary>
		/// This scene with s drawn after it, neither moved.
		/// </summary>
		public Scene Add(Scene scene)
		{
			return Group(this, scene);
		}

		/// <summary>
		/// Adds scene placed against this scene's bounds by the Rectangle.MoveTo rules.
		/// </summary>
		public Scene AddAt(RectRegion region, float padding, Scene scene)
		{
			return Group(this, scene.MoveToRegion(region, Bounds, padding));
		}

		public Scene AddAtCenter(Scene scene)
		{
			return Group(this, scene.MoveCenterTo(Bounds.Center));
		}

		#endregion

		#region Transforms

		public Scene Translate(float x, float y, float z = 0)
		{
			return new TransformNode(this, Affine.Translation(x, y), z);
		}

		public Scene Translate(Vector2 offset)
		{
			return Translate(offset.X, offset.Y);
		}

		public Scene Translate(Vector3 offset)
		{
			return Translate(offset.X, offset.Y, offset.Z);
		}

		/// <summary>
		/// Scales about the origin.
		/// </summary>
		public Scene Scale(float factor)
		{
			return new TransformNode(this, Affine.Scaling(factor, factor), 0);
		}

		/// <summary>
		/// Scales about the origin by the factors width and height; with maintainAspect both axes
		/// use the larger factor.
		/// </summary>
		public Scene Scale(float width, float height, bool maintainAspect)
		{
			if (maintainAspect)
				width = height = Math.Max(width, height);
			return new TransformNode(this, Affine.Scaling(width, height), 0);
		}

		public Scene ScaleAbout(Vector2 factors, Vector2 pivot)
		{
			return Translate(-pivot.X, -pivot.Y).Scale(factors.X, factors.Y, false).Translate(pivot);
		}

		/// <summary>
		/// Stretches the scene about its top-left so its bounds become width by height.
		/// </summary>
		public Scene ScaleTo(float width, float height)
		{
			var bounds = Bounds;
			return ScaleAbout(new Vector2(width / bounds.Width, height / bounds.Height), bounds.TopLeft);
		}

		/// <summary>
		/// Rotates about the origin; positive degrees turn counter-clockwise on screen (y is down).
		/// </summary>
		public Scene Rotate(float degrees)
		{
			return new TransformNode(this, Affine.Rotation(degrees), 0);
		}

		/// <summary>
		/// Scales and turns the scene so its left-centre lies on a and the opposite edge on b.
		/// </summary>
		public Scene StretchBetween(Vector2 a, Vector2 b)
		{
			var v = b - a;
			return SetOrigin(RectRegion.Left, 0)
				.Scale(v.Length / Bounds.Width, 1, false)
				.Rotate(-v.Angle)
				.Translate(a);
		}

		/// <summary>
		/// Moves the scene so the centre of its bounds is at (0, 0).
		/// </summary>
		public Scene Center()
		{
			return MoveCenterTo(Vector2.Zero);
		}

		public Scene MoveCenterTo(Vector2 point)
		{
			return Translate(point - Bounds.Center);
		}

		public Scene MoveCenterTo(float x, float y)
		{
			return MoveCenterTo(new Vector2(x, y));
		}

		public Scene MoveTopLeftTo(Vector2 point)
		{
			return Translate(point - Bounds.TopLeft);
		}

		public Scene MoveTopLeftTo(float x, float y)
		{
			return MoveTopLeftTo(new Vector2(x, y));
		}

		public Scene MoveTopRightTo(Vector2 point)
		{
			return Translate(point - Bounds.TopRight);
		}

		public Scene MoveBottomLeftTo(Vector2 point)
		{
			return Translate(point - Bounds.BottomLeft);
		}

		public Scene MoveBottomRightTo(Vector2 point)
		{
			return Translate(point - Bounds.BottomRight);
		}

		/// <summary>
		/// Moves the scene so the point Bounds.GetPoint(region, padding) lands on point.
		/// </summary>
		public Scene MoveBoundRegionTo(RectRegion region, Vector2 point, float padding = 0)
		{
			return Translate(point - Bounds.GetPoint(region, padding));
		}

		/// <summary>
		/// Makes the given point of the bounds the origin.
		/// </summary>
		public Scene SetOrigin(RectRegion region, float padding)
		{
			return MoveBoundRegionTo(region, Vector2.Zero, padding);
		}

		/// <summary>
		/// Places the scene against rectangle by the Rectangle.MoveTo rules.
		/// </summary>
		public Scene MoveToRegion(RectRegion region, Rectangle rectangle, float padding = 0)
		{
			return Translate(Bounds.MoveTo(region, rectangle, padding));
		}

		/// <summary>
		/// Moved the least distance that puts the bounds inside rectangle.
		/// </summary>
		public Scene MovedWithin(Rectangle rectangle)
		{
			return Translate(Bounds.ClampWithin(rectangle, 0));
		}

		/// <summary>
		/// Makes the point (x, y) the origin.
		/// </summary>
		public Scene MoveOrigin(float x, float y)
		{
			return Translate(-x, -y);
		}

		#endregion

		#region Colour and drawing flags

		/// <summary>
		/// Multiplies the colours (White leaves them unchanged).
		/// </summary>
		public Scene WithColor(Color4 color)
		{
			return new ColorNode(this, color, NoOverlay);
		}

		/// <summary>
		/// Adds the colour to the drawn colours (Black adds nothing).
		/// </summary>
		public Scene WithOverlayColor(Color4 color)
		{
			return new ColorNode(this, Color4.White, color);
		}

		public Scene WithAlpha(float alpha)
		{
			return new ColorNode(this, Color4.White.WithAlpha(alpha), NoOverlay);
		}

		/// <summary>
		/// Darkens toward a blue night tint; intensity 0 is day, 1 full night.
		/// </summary>
		public Scene WithNightEffect(float intensity)
		{
			return new ColorNode(this, Color4.White.Blend(NightTint, intensity), NoOverlay);
		}

		/// <summary>
		/// Rounds the drawn corner positions down to whole pixels; false turns it off again below
		/// an ancestor that turned it on.
		/// </summary>
		public Scene WithFlooredVertexPositions(bool floor = true)
		{
			return new FloorNode(this, floor);
		}

		#endregion

		#region Reading the tree

		/// <summary>
		/// The axis-aligned box of the transformed content, Space included and event handlers and
		/// pushpins not; Rectangle.Zero when there is no content.
		/// </summary>
		public Rectangle Bounds
		{
			get
			{
				var any = false;
				float left = 0, top = 0, right = 0, bottom = 0;
				Walk(this, Frame.Root, (leaf, frame) =>
				{
					Rectangle local;
					if (!TryGetLocalBounds(leaf, out local))
						return;
					foreach (var corner in Corners(local))
					{
						var p = frame.Transform.Point(corner);
						if (!any)
						{
							left = right = p.X;
							top = bottom = p.Y;
							any = true;
						}
						left = Math.Min(left, p.X);
						right = Math.Max(right, p.X);
						top = Math.Min(top, p.Y);
						bottom = Math.Max(bottom, p.Y);
					}
				});
				return any ? Rectangle.FromLTRB(left, top, right, bottom) : Rectangle.Zero;
			}
		}

		/// <summary>
		/// Where the pushpin with this handle is, in this scene's frame; Nothing if the scene has
		/// no such pushpin.
		/// </summary>
		public Maybe<Vector2> FindPushpin(PushpinHandle handle)
		{
			var result = Maybe<Vector2>.Nothing;
			Walk(this, Frame.Root, (leaf, frame) =>
			{
				var pin = leaf as PushpinNode;
				if (pin != null && !result.HasValue && pin.Handle == handle)
					result = Maybe<Vector2>.Just(frame.Transform.Point(pin.Offset));
			});
			return result;
		}

		/// <summary>
		/// A Sprite whose Scene is this scene.
		/// </summary>
		public Sprite AsSprite()
		{
			return new Sprite(this);
		}

		/// <summary>
		/// Sends the event to every EventHandler&lt;T&gt; in the tree, in draw order, with no hit
		/// test. Positions are mapped into each handler's local frame, and a motion as a vector.
		/// The handlers are collected before any of them runs.
		/// </summary>
		public void Dispatch<T>(T evt)
		{
			var handlers = new List<KeyValuePair<HandlerNode<T>, Affine>>();
			Walk(this, Frame.Root, (leaf, frame) =>
			{
				var handler = leaf as HandlerNode<T>;
				if (handler != null)
					handlers.Add(new KeyValuePair<HandlerNode<T>, Affine>(handler, frame.Transform));
			});
			foreach (var pair in handlers)
				pair.Key.Handler(ToLocal(evt, pair.Value.Inverse()));
		}

		private static T ToLocal<T>(T evt, Affine toLocal)
		{
			object e = evt;
			if (e is TouchDownEvent down)
				return (T)(object)new TouchDownEvent(down.ID, toLocal.Point(down.Position));
			if (e is TouchMotionEvent motion)
				return (T)(object)new TouchMotionEvent(motion.ID, toLocal.Point(motion.Position), toLocal.Vector(motion.Motion));
			if (e is TouchUpEvent up)
				return (T)(object)new TouchUpEvent(up.ID, toLocal.Point(up.Position));
			return evt;
		}

		/// <summary>
		/// Draws every textured leaf (text as one quad per glyph). Quads with a more negative z
		/// are nearer and drawn later; equal z keeps tree order.
		/// </summary>
		public void Draw(ISceneRenderer renderer)
		{
			var quads = new List<DrawnQuad>();
			Walk(this, Frame.Root, (leaf, frame) =>
			{
				var quad = leaf as QuadNode;
				if (quad != null)
					quads.Add(DrawnQuad.Make(quad.Texture, quad.Destination, frame));
				var text = leaf as TextNode;
				if (text != null)
				{
					foreach (var glyph in text.Glyphs)
						quads.Add(DrawnQuad.Make(glyph.Texture, glyph.Destination, frame));
				}
			});
			foreach (var q in quads.OrderByDescending(d => d.Z))
				renderer.DrawQuad(q.Texture, q.TopLeft, q.TopRight, q.BottomRight, q.BottomLeft, q.Z, q.Tint, q.Overlay);
		}

		#endregion

		#region Traversal

		/// <summary>
		/// Calls visit for every leaf in draw order with the state accumulated from its ancestors.
		/// </summary>
		private static void Walk(Scene node, Frame frame, Action<Scene, Frame> visit)
		{
			if (node is GroupNode group)
			{
				foreach (var child in group.Children)
					Walk(child, frame, visit);
			}
			else if (node is TransformNode transform)
			{
				var inner = frame;
				inner.Transform = frame.Transform.Times(transform.Transform);
				inner.Z = frame.Z + transform.Z;
				Walk(transform.Child, inner, visit);
			}
			else if (node is ColorNode color)
			{
				// An outer (tint, overlay) acts after the inner one: c * inner.tint * tint +
				// inner.overlay * tint + overlay.
				var inner = frame;
				inner.Tint = Multiply(color.Tint, frame.Tint);
				var overlay = Multiply(color.Overlay, frame.Tint);
				inner.Overlay = new Color4(overlay.R + frame.Overlay.R, overlay.G + frame.Overlay.G, overlay.B + frame.Overlay.B, 0);
				Walk(color.Child, inner, visit);
			}
			else if (node is FloorNode floor)
			{
				var inner = frame;
				inner.Floor = floor.Floor;
				Walk(floor.Child, inner, visit);
			}
			else if (node is DynamicNode dynamic)
			{
				Walk(dynamic.Function(), frame, visit);
			}
			else
			{
				visit(node, frame);
			}
		}

		private static bool TryGetLocalBounds(Scene leaf, out Rectangle bounds)
		{
			if (leaf is QuadNode quad)
				bounds = quad.Destination;
			else if (leaf is SpaceNode space)
				bounds = space.Rectangle;
			else if (leaf is TextNode text)
				bounds = text.Box;
			else
			{
				bounds = Rectangle.Zero;
				return false;
			}
			return true;
		}

		private static Vector2[] Corners(Rectangle r)
		{
			return new[] { r.TopLeft, r.TopRight, r.BottomRight, r.BottomLeft };
		}

		private static Color4 Multiply(Color4 a, Color4 b)
		{
			return new Color4(a.R * b.R, a.G * b.G, a.B * b.B, a.A * b.A);
		}

		/// <summary>
		/// A 2-D affine map: x' = A x + C y + Tx, y' = B x + D y + Ty.
		/// </summary>
		private struct Affine
		{
			public float A, B, C, D, Tx, Ty;

			public Affine(float a, float b, float c, float d, float tx, float ty)
			{
				A = a;
				B = b;
				C = c;
				D = d;
				Tx = tx;
				Ty = ty;
			}

			public static readonly Affine Identity = new Affine(1, 0, 0, 1, 0, 0);

			public static Affine Translation(float x, float y)
			{
				return new Affine(1, 0, 0, 1, x, y);
			}

			public static Affine Scaling(float x, float y)
			{
				return new Affine(x, 0, 0, y, 0, 0);
			}

			public static Affine Rotation(float degrees)
			{
				var radians = degrees * Math.PI / 180;
				var cos = (float)Math.Cos(radians);
				var sin = (float)Math.Sin(radians);
				// y is down, so +X turns toward -Y (counter-clockwise on screen).
				return new Affine(cos, -sin, sin, cos, 0, 0);
			}

			public Vector2 Point(Vector2 p)
			{
				return new Vector2(A * p.X + C * p.Y + Tx, B * p.X + D * p.Y + Ty);
			}

			public Vector2 Vector(Vector2 v)
			{
				return new Vector2(A * v.X + C * v.Y, B * v.X + D * v.Y);
			}

			/// <summary>
			/// The map that applies inner first, then this.
			/// </summary>
			public Affine Times(Affine inner)
			{
				return new Affine(
					A * inner.A + C * inner.B,
					B * inner.A + D * inner.B,
					A * inner.C + C * inner.D,
					B * inner.C + D * inner.D,
					A * inner.Tx + C * inner.Ty + Tx,
					B * inner.Tx + D * inner.Ty + Ty);
			}

			public Affine Inverse()
			{
				var det = A * D - B * C;
				var a = D / det;
				var b = -B / det;
				var c = -C / det;
				var d = A / det;
				return new Affine(a, b, c, d, -(a * Tx + c * Ty), -(b * Tx + d * Ty));
			}
		}

		/// <summary>
		/// What a leaf inherits from its ancestors.
		/// </summary>
		private struct Frame
		{
			public Affine Transform;
			public float Z;
			public Color4 Tint;
			public Color4 Overlay;
			public bool Floor;

			public static Frame Root
			{
				get
				{
					return new Frame
					{
						Transform = Affine.Identity,
						Tint = Color4.White,
						Overlay = NoOverlay,
					};
				}
			}
		}

		private struct DrawnQuad
		{
			public Texture Texture;
			public Vector2 TopLeft, TopRight, BottomRight, BottomLeft;
			public float Z;
			public Color4 Tint, Overlay;

			public static DrawnQuad Make(Texture texture, Rectangle destination, Frame frame)
			{
				return new DrawnQuad
				{
					Texture = texture,
					TopLeft = Place(destination.TopLeft, frame),
					TopRight = Place(destination.TopRight, frame),
					BottomRight = Place(destination.BottomRight, frame),
					BottomLeft = Place(destination.BottomLeft, frame),
					Z = frame.Z,
					Tint = frame.Tint,
					Overlay = frame.Overlay,
				};
			}

			private static Vector2 Place(Vector2 p, Frame frame)
			{
				var q = frame.Transform.Point(p);
				return frame.Floor ? new Vector2((float)Math.Floor(q.X), (float)Math.Floor(q.Y)) : q;
			}
		}

		#endregion

		#region Nodes

		private sealed class QuadNode : Scene
		{
			public readonly Texture Texture;
			public readonly Rectangle Destination;

			public QuadNode(Texture texture, Rectangle destination)
			{
				Texture = texture;
				Destination = destination;
			}
		}

		private sealed class TextNode : Scene
		{
			public readonly Font.Glyph[] Glyphs;
			public readonly Rectangle Box;

			public TextNode(Font.Glyph[] glyphs, Rectangle box)
			{
				Glyphs = glyphs;
				Box = box;
			}
		}

		private sealed class SpaceNode : Scene
		{
			public readonly Rectangle Rectangle;

			public SpaceNode(Rectangle rectangle)
			{
				Rectangle = rectangle;
			}
		}

		private sealed class HandlerNode<T> : Scene
		{
			public readonly Action<T> Handler;

			public HandlerNode(Action<T> handler)
			{
				Handler = handler;
			}
		}

		private sealed class PushpinNode : Scene
		{
			public readonly PushpinHandle Handle;
			public readonly Vector2 Offset;

			public PushpinNode(PushpinHandle handle, Vector2 offset)
			{
				Handle = handle;
				Offset = offset;
			}
		}

		private sealed class GroupNode : Scene
		{
			public readonly Scene[] Children;

			public GroupNode(Scene[] children)
			{
				Children = children;
			}
		}

		private sealed class TransformNode : Scene
		{
			public readonly Scene Child;
			public readonly Affine Transform;
			public readonly float Z;

			public TransformNode(Scene child, Affine transform, float z)
			{
				Child = child;
				Transform = transform;
				Z = z;
			}
		}

		private sealed class ColorNode : Scene
		{
			public readonly Scene Child;
			public readonly Color4 Tint;
			public readonly Color4 Overlay;

			public ColorNode(Scene child, Color4 tint, Color4 overlay)
			{
				Child = child;
				Tint = tint;
				Overlay = overlay;
			}
		}

		private sealed class FloorNode : Scene
		{
			public readonly Scene Child;
			public readonly bool Floor;

			public FloorNode(Scene child, bool floor)
			{
				Child = child;
				Floor = floor;
			}
		}

		private sealed class DynamicNode : Scene
		{
			public readonly Func<Scene> Function;

			public DynamicNode(Func<Scene> function)
			{
				Function = function;
			}
		}

		#endregion
	}
}

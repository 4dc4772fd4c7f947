using System.Collections.Generic;
using System.Linq;
using Impeller;
using Xunit;

public class SceneTests
{
	const string TinyFontPath = "Tests/Tiny.fnt";

	/// <summary>
	/// 'a' is 10 wide, ' ' 5 wide, lines 20 high; anything else falls back to the 7-wide id -1 glyph.
	/// </summary>
	const string TinyFnt =
		"info face=\"Tiny\" size=20\n" +
		"common lineHeight=20 base=16 scaleW=64 scaleH=20 pages=1\n" +
		"chars count=3\n" +
		"char id=-1 x=0 y=0 width=7 height=20 xoffset=0 yoffset=0 xadvance=7\n" +
		"char id=32 x=0 y=0 width=0 height=0 xoffset=0 yoffset=0 xadvance=5\n" +
		"char id=97 x=10 y=0 width=8 height=12 xoffset=1 yoffset=4 xadvance=10\n";

	/// <summary>
	/// A TestPlatform (so TestPlatform.Install keeps it) that serves the tiny font and passes
	/// everything else to the platform it replaced, so tests running beside it see no change.
	/// </summary>
	class TinyFontPlatform : TestPlatform, IPlatform
	{
		readonly IPlatform previous;

		public TinyFontPlatform(IPlatform previous)
		{
			this.previous = previous;
		}

		string IPlatform.InternalSavePath => previous.InternalSavePath;
		ISoundHandle IPlatform.LoadSound(string path, float volume) => previous.LoadSound(path, volume);
		IMusicHandle IPlatform.LoadMusic(string path) => previous.LoadMusic(path);
		string IPlatform.LoadTextResource(string path) => path == TinyFontPath ? TinyFnt : previous.LoadTextResource(path);
	}

	static readonly Texture Square10 = GLTexture.FromTexFile(new Index2(64, 64), false, "Tests/Tex.tex", true, false).Cut(0, 0, 10, 10);

	public SceneTests()
	{
		TestPlatform.Install();
	}

	static void AssertRect(float x, float y, float w, float h, Rectangle r)
	{
		Assert.Equal(x, r.Left, 3);
		Assert.Equal(y, r.Top, 3);
		Assert.Equal(w, r.Width, 3);
		Assert.Equal(h, r.Height, 3);
	}

	static Font TinyFont()
	{
		if (!(Global.Platform is TinyFontPlatform))
			Global.Platform = new TinyFontPlatform(Global.Platform);
		return new Font(GLTexture.FromTexFile(new Index2(64, 64), true, "Tests/Font.tex", false, false).Cut(0, 0, 64, 20), TinyFontPath);
	}

	[Fact]
	public void BoundsCoverTransformedContentAndSpaceButNotHandlersOrPushpins()
	{
		var scene = Scene.Group(
			Scene.FromTexture(Square10).Scale(2).Translate(5, 5),
			Scene.Space(new Rectangle(-10, 0, 1, 1)),
			Scene.EventHandler<UpdateEvent>(e => { }).Translate(500, 500),
			Scene.Pushpin(new PushpinHandle(), new Vector2(-500, -500)));
		AssertRect(-10, 0, 35, 25, scene.Bounds);
		AssertRect(0, -10, 10, 10, Scene.FromTexture(Square10).Rotate(90).Bounds);
		Assert.Equal(Rectangle.Zero, Scene.Empty.Bounds);
	}

	[Fact]
	public void RowsAndColumnsSpaceAndAlignTheirChildren()
	{
		// The square starts far away: layout places children by their bounds, not their origins.
		var square = Scene.FromTexture(Square10).Translate(100, 100);

		var row = Scene.Row(AlignVertically.Center, 5, Scene.Space(10, 30), square);
		AssertRect(0, 0, 25, 30, row.Bounds);
		Assert.Equal(new Vector2(15, 10), DrawnTopLeft(row));

		var column = Scene.Column(AlignHorizontally.Right, -4, Scene.Space(40, 10), square);
		AssertRect(0, 0, 40, 16, column.Bounds);
		Assert.Equal(new Vector2(30, 6), DrawnTopLeft(column));

		// Evenly spaced: each child centred in a cell as wide as the widest, cells 5 apart.
		var even = Scene.EvenlySpacedRow(AlignVertically.Bottom, 5, new[] { Scene.Space(20, 30), square });
		Assert.Equal(new Vector2(30, 20), DrawnTopLeft(even));
	}

	static Vector2 DrawnTopLeft(Scene scene)
	{
		var renderer = new RecordingRenderer();
		scene.Draw(renderer);
		return renderer.Quads.Single().TopLeft;
	}

	[Fact]
	public void CenterAndMoveToRegionPlaceTheBounds()
	{
		var box = Scene.FromTexture(Square10).Translate(3, 4);
		AssertRect(-5, -5, 10, 10, box.Center().Bounds);
		AssertRect(95, 45, 10, 10, box.MoveCenterTo(100, 50).Bounds);
		var region = new Rectangle(0, 0, 100, 40);
		AssertRect(2, 15, 10, 10, box.MoveToRegion(RectRegion.InsideLeft, region, 2).Bounds);
		AssertRect(45, 42, 10, 10, box.MoveToRegion(RectRegion.Bottom, region, 2).Bounds);
	}

	[Fact]
	public void TextIsMeasuredAndWrappedAtTheWrapWidth()
	{
		var font = TinyFont();

		// "aa a" is 10 + 10 + 5 + 10 = 35 wide; "b" has no glyph and takes the 7-wide id -1 one.
		AssertRect(0, 0, 35, 20, Scene.Text("aa a", font).Bounds);
		AssertRect(0, 0, 27, 20, Scene.Text("aab", font).Bounds);

		// At 30 the line breaks before the last word; a word wider than the width keeps its line.
		AssertRect(0, 0, 20, 40, Scene.Text("aa a", font, TextSettings.None, 30).Bounds);
		AssertRect(0, 0, 40, 40, Scene.Text("aaaa a", font, TextSettings.None, 30).Bounds);
		AssertRect(0, 0, 20, 60, Scene.Text("aa\n\naa", font).Bounds);

		// Centred lines sit in the middle of the widest: the glyph of the second line's 'a' is
		// drawn at x = (20 - 10) / 2 + its xoffset 1.
		var renderer = new RecordingRenderer();
		Scene.Text("aa a", font, TextSettings.AlignCenter, 30).Draw(renderer);
		Assert.Equal(3, renderer.Quads.Count);
		Assert.Equal(new Vector2(6, 24), renderer.Quads[2].TopLeft);
		Assert.Equal(new Rectangle(10, 0, 8, 12), renderer.Quads[2].Texture.Region);
	}

	[Fact]
	public void EventsReachHandlersInTheirLocalFrame()
	{
		var clicks = 0;
		var art = Scene.FromTexture(Square10);
		var button = new Game.TouchButtonWidget(art, art, () => ++clicks);
		var root = Scene.Group(Scene.Space(1000, 1000), button.Scene.Scale(4).Translate(100, 50));

		// The button covers (100, 50)-(140, 90) on screen.
		root.Dispatch(new TouchDownEvent(1, new Vector2(135, 85)));
		root.Dispatch(new TouchUpEvent(1, new Vector2(135, 85)));
		Assert.Equal(1, clicks);

		root.Dispatch(new TouchDownEvent(1, new Vector2(145, 85)));
		root.Dispatch(new TouchUpEvent(1, new Vector2(145, 85)));
		Assert.Equal(1, clicks);

		// Dynamic content is evaluated for each dispatch, and motion is mapped as a vector.
		var received = new List<TouchMotionEvent>();
		var times = new List<double>();
		var handlers = Scene.Dynamic(() => Scene.Group(
			Scene.EventHandler<TouchMotionEvent>(received.Add),
			Scene.EventHandler<UpdateEvent>(e => times.Add(e.Time))));
		var moved = Scene.Group(handlers.Scale(2).Translate(10, 20));
		moved.Dispatch(new TouchMotionEvent(3, new Vector2(30, 40), new Vector2(8, -6)));
		moved.Dispatch(new UpdateEvent(0.25));
		Assert.Equal(new Vector2(10, 10), received.Single().Position);
		Assert.Equal(new Vector2(4, -3), received.Single().Motion);
		Assert.Equal(new[] { 0.25 }, times);
	}

	[Fact]
	public void FindPushpinMapsTheMarkerThroughTransforms()
	{
		var pin = new PushpinHandle();
		var scene = Scene.Group(Scene.Space(5, 5), Scene.Pushpin(pin, new Vector2(1, 0)).Translate(2, 0).Rotate(-90).Scale(2).Translate(10, 10));
		var found = scene.FindPushpin(pin);
		Assert.True(found.HasValue);
		Assert.Equal(10, found.Value.X, 3);
		Assert.Equal(16, found.Value.Y, 3);
		Assert.False(scene.FindPushpin(new PushpinHandle()).HasValue);
	}

	[Fact]
	public void DrawingOrdersByDepthThenTreeOrderAndComposesColours()
	{
		var a = GLTexture.FromTexFile(new Index2(8, 8), false, "a", true, false).Cut(0, 0, 1, 1);
		var b = GLTexture.FromTexFile(new Index2(8, 8), false, "b", true, false).Cut(0, 0, 1, 1);
		var c = GLTexture.FromTexFile(new Index2(8, 8), false, "c", true, false).Cut(0, 0, 1, 1);
		var scene = Scene.Group(
			Scene.FromTexture(a).Translate(0, 0, -1),
			Scene.FromTexture(b).WithColor(new Color4(0.5f, 1, 1, 1)).WithAlpha(0.5f),
			Scene.FromTexture(c).WithOverlayColor(new Color4(0.2f, 0, 0, 1)).WithColor(new Color4(0.5f, 1, 1, 1)));
		var renderer = new RecordingRenderer();
		scene.Draw(renderer);
		Assert.Equal(new[] { b, c, a }, renderer.Quads.Select(q => q.Texture));
		Assert.Equal(-1f, renderer.Quads[2].Z);
		Assert.Equal(new Color4(0.5f, 1, 1, 0.5f), renderer.Quads[0].Tint);
		Assert.Equal(0.1f, renderer.Quads[1].Overlay.R, 5);
	}

	[Fact]
	public void ParticlesAreEmittedOverTimeAndExpire()
	{
		var type = new ParticleType
		{
			Sprites = new[] { new Sprite(Square10) },
			Lifetime = 0.5f,
			Speed = 100,
			Direction = new Degrees(-90),
		};
		var system = new ParticleSystem();
		system.AddEmitter(ParticleEmitter.Null);
		system.AddEmitter(new ParticleEmitter(type, 100, new Vector2(50, 50), 7, 30));
		Assert.Empty(system.GetLayerScenes());

		// 0.1 s at 100 per second releases 10, all in layer 7; after 0.4 s more the rest are out.
		system.Update(0.1f);
		Assert.Equal(10, CountQuads(system, 7));
		system.Update(0.4f);
		Assert.Equal(30, CountQuads(system, 7));

		// They move up at 100 px/s (no friction), then expire at their lifetime.
		system.Update(0.2f);
		Assert.True(system.GetLayerScenes().Single().Value.Bounds.Bottom < 50);
		system.Update(0.4f);
		Assert.Empty(system.GetLayerScenes());
	}

	static int CountQuads(ParticleSystem system, int layer)
	{
		var renderer = new RecordingRenderer();
		system.GetLayerScenes().Single(kvp => kvp.Key == layer).Value.Draw(renderer);
		return renderer.Quads.Count;
	}

	class RecordingRenderer : ISceneRenderer
	{
		public readonly List<(Texture Texture, Vector2 TopLeft, float Z, Color4 Tint, Color4 Overlay)> Quads = new List<(Texture, Vector2, float, Color4, Color4)>();

		public void DrawQuad(Texture texture, Vector2 topLeft, Vector2 topRight, Vector2 bottomRight, Vector2 bottomLeft, float z, Color4 tint, Color4 overlay)
		{
			Quads.Add((texture, topLeft, z, tint, overlay));
		}
	}
}

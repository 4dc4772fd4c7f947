using System.Collections.Generic;
using System.Linq;
using Impeller;
using Xunit;

public class AnimationTests
{
	static readonly AnimationVariant Leave = new AnimationVariant("Leave");
	static readonly AnimationVariant Enter = new AnimationVariant("Enter");
	static readonly AnimationVariant Death = new AnimationVariant("Death");

	public AnimationTests()
	{
		TestPlatform.Install();
	}

	static void AssertSameBounds(Rectangle expected, Rectangle actual)
	{
		Assert.Equal(expected.Left, actual.Left, 3);
		Assert.Equal(expected.Top, actual.Top, 3);
		Assert.Equal(expected.Right, actual.Right, 3);
		Assert.Equal(expected.Bottom, actual.Bottom, 3);
	}

	static void AssertWithinPixel(float expected, float actual)
	{
		Assert.InRange(actual, expected - 1, expected + 1);
	}

	[Fact]
	public void TimelineStringTracksAreEvaluatedAtAndBetweenKeys()
	{
		var timeline = PartTimeline.Parse(
			"Image;T;0:Linear:1;1:Stepped:3;2:Linear:0" +
			"#Position;T;0:Stepped:0,0,0:0:0;1:Linear:10,20,0:0:0;1:Linear:30,20,5:0:0.4666666;2:Linear:40,-20,0:0:0" +
			"#Rotation;C;0.5,0,1.5E-01" +
			"#Scale;T;1:EaseIn:1,1;2:Linear:2,3" +
			"#Opacity;C;0.5");

		// Image never blends, even under Linear; Position holds across a Stepped segment.
		var early = timeline.GetPoseAt(0.5f);
		Assert.Equal(1, early.Image);
		Assert.Equal(Vector2.Zero, early.Position);
		// Before a track's first key its first value holds.
		Assert.Equal(new Vector2(1, 1), early.Scale);
		Assert.Equal(0.15f, early.Rotation, 5);
		Assert.Equal(0.5f, early.Opacity);

		// Of two keys at one time, the later one counts from that time on.
		var atShared = timeline.GetPoseAt(1);
		Assert.Equal(3, atShared.Image);
		Assert.Equal(new Vector2(30, 20), atShared.Position);

		var between = timeline.GetPoseAt(1.5f);
		Assert.Equal(3, between.Image);
		Assert.Equal(new Vector2(35, 0), between.Position);
		var eased = InterpFuncs.EaseIn(0.5f);
		Assert.Equal(1 + eased, between.Scale.X, 5);
		Assert.Equal(1 + 2 * eased, between.Scale.Y, 5);

		// After the last key its value holds.
		var late = timeline.GetPoseAt(9);
		Assert.Equal(0, late.Image);
		Assert.Equal(new Vector2(40, -20), late.Position);
		Assert.Equal(new Vector2(2, 3), late.Scale);

		// Missing tracks (hotspots have no Image) take the defaults.
		var hotspot = PartTimeline.Parse("Position;C;-2.384186E-07,3,0").GetPoseAt(0);
		Assert.Equal(1, hotspot.Image);
		Assert.Equal(-2.384186E-07f, hotspot.Position.X);
		Assert.Equal(0, hotspot.Rotation);
		Assert.Equal(new Vector2(1, 1), hotspot.Scale);
		Assert.Equal(1, hotspot.Opacity);
	}

	[Fact]
	public void FoxRigMatchesItsPreRenderedFrames()
	{
		// Idle First is baked as Space(-41.78, -72.02, 80.92, 117.27); the parts, joined through
		// their parent index, cover x[-41.78, 39.22] y[-72.04, 45.09].
		var idle = Sprites.Tiles.Fox.Anim.GetFrameAt(0).Bounds;
		AssertWithinPixel(-41.78f, idle.Left);
		AssertWithinPixel(-72.02f, idle.Top);
		AssertWithinPixel(39.14f, idle.Right);
		AssertWithinPixel(45.25f, idle.Bottom);

		// Death Last's baked texture sits at x[-41.78, 39.22] y[-48.22, 45.78]; the legs must fade
		// with the body they hang from.
		var anim = Sprites.Tiles.Fox.Anim.Create();
		anim.Variant = Death;
		var dead = anim.GetAt(10).Bounds;
		AssertWithinPixel(-41.78f, dead.Left);
		AssertWithinPixel(-48.22f, dead.Top);
		AssertWithinPixel(39.22f, dead.Right);
		AssertWithinPixel(45.78f, dead.Bottom);
	}

	[Fact]
	public void VariantStartsWhenSetAndHoldsItsLastFrame()
	{
		var rig = Sprites.Tiles.Fox.Anim;
		var deathStart = rig.GetFrameAt(0.5f, Death).Bounds;
		var reference = rig.Create();
		reference.Variant = Death;
		var deathEnd = reference.GetAt(1.2917f).Bounds;

		// A board tile draws on one growing clock and switches to Death at 50.
		var anim = rig.Create();
		anim.GetAt(50);
		anim.Variant = Death;
		AssertSameBounds(deathStart, anim.GetAt(50.5f).Bounds);
		Assert.Equal(AnimationStatus.Playing, anim.GetStatus(51));
		Assert.Equal(AnimationStatus.Done, anim.GetStatus(51.4f));
		var held = anim.GetAt(80).Bounds;
		AssertSameBounds(deathEnd, held);

		// A tile created dead jumps its clock to 100 and shows the end at once.
		var createdDead = rig.Create();
		createdDead.Variant = Death;
		AssertSameBounds(deathEnd, createdDead.GetAt(100).Bounds);

		// A variant the rig lacks plays Default.
		var sleeping = rig.Create();
		sleeping.Variant = new AnimationVariant("Sleep");
		var idle = rig.GetFrameAt(0).Bounds;
		AssertSameBounds(idle, sleeping.GetAt(0).Bounds);
		Assert.Equal(AnimationStatus.Done, sleeping.GetStatus(0.05f));
	}

	[Fact]
	public void QueueReplaysOneRigThroughTwoVariants()
	{
		// The vulture's fly: one rig wrapped twice, switched from Leave to Enter in between.
		var rig = Sprites.Tiles.Vulture.Anim;
		var anim = rig.Create();
		var queue = new AnimationQueue<Scene>(Scene.Empty);
		anim.Variant = Leave;
		queue.Add(anim.WithTransform(Vector2.Zero));
		queue.Add(() => anim.Variant = Enter);
		queue.Add(anim.WithTransform(new Vector2(100, 0)));

		queue.GetAt(0);
		Assert.Equal(rig.GetFrameAt(0.25f, Leave).Bounds.Top, queue.GetAt(0.25f).Bounds.Top, 3);

		// Leave (0.5 s) is over at 0.6, so Enter starts there from its own beginning.
		var enterStart = rig.GetFrameAt(0, Enter).Bounds;
		var shown = queue.GetAt(0.6f).Bounds;
		Assert.Equal(enterStart.Left + 100, shown.Left, 3);
		Assert.Equal(enterStart.Top, shown.Top, 3);
		Assert.Equal(rig.GetFrameAt(0.25f, Enter).Bounds.Top, queue.GetAt(0.85f).Bounds.Top, 3);
		queue.GetAt(1);
		Assert.Equal(AnimationStatus.Playing, queue.GetStatus(1));
		// Enter is over at 1.1: the queue drops it and reports it Done.
		queue.GetAt(1.2f);
		Assert.Equal(AnimationStatus.Done, queue.GetStatus(1.2f));
	}

	[Fact]
	public void TimelineRunsActionsAddedDuringGetAtLaterAndDropsFinishedItems()
	{
		var log = new List<string>();
		var timeline = new Timeline<IAnimatable<FloatTransform>>((anim, t) => anim.GetStatus(t) != AnimationStatus.Playing);
		var first = new TwoPointAnimation<FloatTransform>(0, 1, 1, InterpFuncs.Linear);
		var second = new TwoPointAnimation<FloatTransform>(5, 6, 1, InterpFuncs.Linear);
		timeline.Add(0, first);
		timeline.Add(0.5f, () =>
		{
			log.Add("a");
			timeline.Add(0, () => log.Add("b"));
			timeline.Add(0, second);
		});

		Assert.Equal(new[] { 0f }, timeline.GetAt(0).Select(evt => evt.Time));

		var atAction = timeline.GetAt(0.6f).ToList();
		Assert.Equal(new[] { "a" }, log);
		Assert.Equal(new[] { first }, atAction.Select(evt => evt.State));

		var next = timeline.GetAt(0.8f).ToList();
		Assert.Equal(new[] { "a", "b" }, log);
		Assert.Equal(new IAnimatable<FloatTransform>[] { first, second }, next.Select(evt => evt.State));
		Assert.Equal(0.2f, next[1].Time, 5);

		// first ends at 1 and is dropped for good; second (started at 0.6) plays on.
		var after = timeline.GetAt(1.1f).ToList();
		Assert.Equal(new IAnimatable<FloatTransform>[] { second }, after.Select(evt => evt.State));
		Assert.Equal(5.5f, (float)second.GetAt(after[0].Time), 5);
	}

	[Fact]
	public void GroupPlaysUntilItsLastCallbackAndHidesFinishedChildren()
	{
		var group = new AnimationGroup<Scene, Nothing>(Nothing.Value);
		var child = Scene.Space(10, 10).AsAnimatable().WithTransform(Animatable.TwoPoint(Vector2.Zero, new Vector2(100, 0), 0.5f, InterpFuncs.Linear));
		var completed = 0;
		group.Add(0.1f, child);
		group.Add(1, _ => ++completed);

		Assert.Equal(40, group.GetAt(0.3f).Bounds.Left, 3);
		// The child is over, but the callback has not run yet.
		Assert.Equal(0, group.GetAt(0.7f).Bounds.Width);
		Assert.Equal(AnimationStatus.Playing, group.GetStatus(2));

		group.GetAt(2);
		group.GetAt(3);
		Assert.Equal(1, completed);
		Assert.Equal(AnimationStatus.Done, group.GetStatus(3));
	}
}

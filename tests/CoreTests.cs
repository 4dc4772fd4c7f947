/*
 * Checks Impeller's core helpers with hand-built values: polygon hit tests, rectangle placement,
 * clamped interpolation and easing, random ranges, grid directions, read-only dictionary views and
 * colour parsing. No test has setup or shares state with another.
 */
using System.Collections.Generic;
using System.Linq;
using Impeller;
using Xunit;

public class CoreTests
{
	// A button's hit region, built as TouchButtonWidget builds it from its bounds.
	[Fact]
	public void HitRegionContainsPointsInsideTheButtonOnly()
	{
		var bounds = new Rectangle(10, 20, 100, 50);
		// The corners go around the rectangle in order; Rectangle(10, 20, 100, 50) spans x 10 to
		// 110 and y 20 to 70.
		var region = new Polygon(new[] { bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft });

		Assert.True(region.Contains(new Vector2(60, 45)));
		// A corner point counts as inside.
		Assert.True(region.Contains(new Vector2(10, 20)));
		Assert.False(region.Contains(new Vector2(5, 45)));
		// One past the bottom edge at y 70.
		Assert.False(region.Contains(new Vector2(60, 71)));
	}

	[Fact]
	public void MoveToPlacesInsideOrOutsideTheEdgeAndCentresUnflaggedAxes()
	{
		var box = new Rectangle(0, 0, 10, 10);
		// Target spans 100 to 150 on both axes and box is 10 square, so padding 2 gives
		// 150-2-10=138 inside, 150+2=152 outside, x 100+25-5=120 and y 100-2-10=88 above, and x
		// 100+2=102 with y 100-10=90 without vertical padding.
		var target = new Rectangle(100, 100, 50, 50);

		// Inside: against the inner side of the bottom-right corner, padding 2 in from it.
		Assert.Equal(new Vector2(138, 138), box.MoveTo(RectRegion.InsideBottomRight, target, 2));
		// Outside: beyond the bottom and right edges, padding 2 away.
		Assert.Equal(new Vector2(152, 152), box.MoveTo(RectRegion.Bottom | RectRegion.Right, target, 2));
		// Top only: sits above target, centred horizontally.
		Assert.Equal(new Vector2(120, 88), box.MoveTo(RectRegion.Top, target, 2));
		// NoVertIndent drops the padding on that axis only.
		Assert.Equal(new Vector2(102, 90), box.MoveTo(RectRegion.Top | RectRegion.InsideLeft | RectRegion.NoVertIndent, target, 2));
	}

	[Fact]
	public void InterpClampsProgressOutsideZeroToOne()
	{
		// Progress -0.5 clamps to 0 and gives 10; 1.5 clamps to 1 and gives 20 whatever the
		// easing.
		Assert.Equal(10f, Utility.Interp(10, 20, -0.5, InterpFuncs.Linear));
		Assert.Equal(20f, Utility.Interp(10, 20, 1.5, InterpFuncs.EaseInOut));
		Assert.Equal(15f, Utility.Interp(10, 20, 0.5, InterpFuncs.Linear));
		// Progress 2 clamps to 1, so the end vector comes back exactly.
		Assert.Equal(new Vector2(4, 8), Utility.Interp(Vector2.Zero, new Vector2(4, 8), 2.0, InterpFuncs.EaseOut));
		Assert.Equal(Color4.Black, Utility.Interp(Color4.Black, Color4.White, -1.0, InterpFuncs.EaseIn));
	}

	[Fact]
	public void EasingsRunFromZeroToOneAndSmoothCycleReturnsToZero()
	{
		foreach (var f in new[] { InterpFuncs.Linear, InterpFuncs.EaseIn, InterpFuncs.EaseOut, InterpFuncs.EaseInOut })
		{
			// Each easing keeps the endpoints fixed; only the path between differs.
			Assert.Equal(0f, f(0f), 5);
			Assert.Equal(1f, f(1f), 5);
		}
		// At the midpoint EaseIn lags behind linear and EaseOut runs ahead.
		Assert.True(InterpFuncs.EaseIn(0.5f) < 0.5f);
		Assert.True(InterpFuncs.EaseOut(0.5f) > 0.5f);

		// SmoothCycle rises to 1 at half progress and returns to 0.
		Assert.Equal(0f, InterpFuncs.SmoothCycle(0f), 5);
		Assert.Equal(1f, InterpFuncs.SmoothCycle(0.5f), 5);
		Assert.Equal(0f, InterpFuncs.SmoothCycle(1f), 5);
	}

	[Fact]
	public void RandomChoiceStaysInItsItemsAndNextIntExcludesMax()
	{
		var random = new RandomGenerator();
		var items = new List<int> { 3, 5, 7 };
		var chosen = Enumerable.Range(0, 300).Select(_ => random.Choice(items)).ToList();
		Assert.All(chosen, x => Assert.Contains(x, items));
		// Asserts that 300 draws from three items reach all three.
		Assert.Equal(3, chosen.Distinct().Count());
		Assert.All(Enumerable.Range(0, 300).Select(_ => random.Choice(-1, 0, 1)), x => Assert.InRange(x, -1, 1));

		// The upper bound is exclusive: NextInt(0, 4) yields 0 to 3, and NextInt(max: 1) can only
		// give 0.
		var ints = Enumerable.Range(0, 400).Select(_ => random.NextInt(0, 4)).ToList();
		Assert.All(ints, x => Assert.InRange(x, 0, 3));
		Assert.Contains(3, ints);
		Assert.All(Enumerable.Range(0, 50), _ => Assert.Equal(0, random.NextInt(max: 1)));
	}

	[Fact]
	public void DirectionsStepOnTheGridWithNorthAsRowAbove()
	{
		// North lowers the row index by one; south raises it.
		Assert.Equal(new Index2(0, -1), Direction.N.ToIndex2());
		Assert.Equal(new Index2(1, 0), Direction.E.ToIndex2());
		Assert.Equal(new Index2(0, 1), Direction.S.ToIndex2());
		Assert.Equal(new Index2(-1, 0), Direction.W.ToIndex2());

		var steps = DirectionExtensions.EightDirections.Select(d => d.ToIndex2()).ToList();
		Assert.Equal(8, steps.Distinct().Count());
		Assert.All(steps, s => Assert.Equal(1, s.ZachhattanDistanceTo(Index2.Zero)));
		// FourDirections lists the compass points clockwise from north.
		Assert.Equal(new[] { Direction.N, Direction.E, Direction.S, Direction.W }, DirectionExtensions.FourDirections);
	}

	[Fact]
	public void ReadOnlyDictionaryIsALiveViewAndToEditableDictionaryACopy()
	{
		var source = new Dictionary<Index2, string> { [new Index2(1, 1)] = "rabbit" };
		var view = new ReadOnlyDictionary<Index2, string>(source);
		// The copy is taken before source changes, so it holds only the rabbit.
		var copy = view.ToEditableDictionary();

		// Added to source after the view was built; the view still sees it.
		source[new Index2(2, 2)] = "fox";
		copy.Remove(new Index2(1, 1));

		Assert.Equal("fox", view.Get(new Index2(2, 2)).Value);
		Assert.True(view.ContainsKey(new Index2(1, 1)));
		Assert.False(copy.ContainsKey(new Index2(2, 2)));
		// A missing key gives an empty result rather than throwing.
		Assert.False(view.Get(new Index2(3, 3)).HasValue);
	}

	[Fact]
	public void FromRgbHexReadsRedGreenBlueBytesAsOpaque()
	{
		// The six hex digits split into red, green and blue bytes, and alpha is always 255.
		Assert.Equal(new Color4(255, 128, 0, 255), Color4.FromRgbHex(0xFF8000));
		Assert.Equal(Color4.Black, Color4.FromRgbHex(0x000000));
	}
}

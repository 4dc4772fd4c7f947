/*
 * Draws the end-of-mission screen: a population-over-turns line graph with axes and an observation
 * callout, a food web, a continue button, and an animal fact card that slides in when an organism
 * is picked in the food web and slides out on touch. BuildScene picks the landscape or portrait
 * layout. Both layouts build the graph through ComposeGraph, which uses ComposePopulationLine,
 * ComposeAxis and ComposeObservation with the same pixels-per-unit scale. Event handlers and the
 * food web callback change the shared timers, fact card fields and exitNow. Update advances those
 * timers and, once exitNow is set, returns the transition out of this state. The fact card and the
 * button are wrapped in Scene.Dynamic lambdas, so they read these fields when they are evaluated,
 * not when the scene is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game
{
    internal sealed class GraphState : Impeller.IProgramState
    {
        public GraphState(MissionType mission, PuzzleGraph graphData, bool newTrophyEarned)
        {
            this.mission = mission;
            this.graphData = graphData;

            // Each new graph state sets this flag on the shared AmplifyStartupFlow instance back
            // to false.
            AmplifyStartupFlow.Instance.isForestClearingComplete = false;
            this.newTrophyEarned = newTrophyEarned;
        }

        /// <summary>
        /// Gives extra axis units: two extra turns on x, and on y enough extra individuals that the
        /// padded top of the axis takes exactly observationSpace pixels. The formula reduces to
        /// s·M/(H−s) for s = observationSpace and H = 625. So padding/(M+padding) equals s/H. For
        /// example, s = 230 and M = 100 give 23000/395 ≈ 58, and 58 of 158 units is about 229 px of
        /// 625.
        /// </summary>
        private Impeller.Index2 AxisPadding
        {
            get
            {
                // We need to figure out how much extra space above the y-axis we need to fit
                // the observation.
                var observationSpace  = GraphState.ObservationArea.Height + GraphState.GraphSize.Y + GraphState.ObservationArea.Top + 40.0f;
                var graphHeight       = (float)(int)GraphState.GraphSize.Y;
                var maximumPopulation = (float)this.graphData.MaximumPopulation;

                // The division is done in float and truncated toward zero by the int cast, so the
                // padding is rounded down.
                return new Impeller.Index2(2, (int)(observationSpace * maximumPopulation / graphHeight / (1.0f - observationSpace / graphHeight)));
            }
        }

        /// <summary>
        /// Composes the graph in axis space with its origin at the axes' meeting point. Higher
        /// populations are plotted at more negative y. Callers then scale and translate it into the
        /// layout. The y axis is built along x by ComposeAxis and rotated into place.
        /// </summary>
        private Impeller.Scene ComposeGraph(bool isPortrait)
        {
            var speciesLines = new List<Impeller.Scene>();
            var yOffset      = 0;
            foreach (var unit in this.mission.Ecosystem.GraphSpecies)
            {
                // Species with an empty series are skipped. This matters because
                // ComposePopulationLine reads the last element of the series.
                if (this.graphData.Populations[unit].Count() > 0)
                {
                    speciesLines.AddRange(this.ComposePopulationLine(unit, yOffset));
                    // Each plotted species is shifted 2 px more toward negative y than the one
                    // before. This keeps lines with equal values from covering each other
                    // completely. The offset grows only for species that were drawn.
                    yOffset -= 2;
                }
            }

            // The tick counts passed to the two axes are the same padded totals that the line and
            // observation code divide by. This keeps the ticks lined up with the data.
            return Impeller.Scene.Group(
                // Data lines.
                Impeller.Scene.Group(speciesLines),

                // Y axis.
                Impeller.Scene.Group(this.ComposeAxis(L._("POPULATION (INDIVIDUALS)"), this.graphData.MaximumPopulation + this.AxisPadding.J, GraphState.GraphSize.Y, true)).Rotate(90.0f),

                // X axis.
                Impeller.Scene.Group(this.ComposeAxis(L._("TIME (TURNS)"), this.graphData.TurnCount + this.AxisPadding.I, GraphState.GraphSize.X, false)),

                // Observation.
                Impeller.Scene.Group(this.ComposeObservation(isPortrait)));
        }

        /// <summary>
        /// Yields nothing when the graph data has no observation. Otherwise it yields a two-line
        /// label, a leader line from the observed data point up to the label, and a cap sprite at
        /// the label end of that line.
        /// </summary>
        private IEnumerable<Impeller.Scene> ComposeObservation(bool isPortrait)
        {
            var observation = this.graphData.MakeObservation();
            if (observation.HasValue)
            {
                // Uses the same scale as ComposePopulationLine so the leader line starts on the
                // plotted curve. With M = 100, padding 58 and 10 turns, this is 625/158 ≈ 3.96 px
                // per individual and 700/12 ≈ 58.3 px per turn.
                var pixelsPerIndividual = GraphSize.Y / (this.graphData.MaximumPopulation + this.AxisPadding.J);
                var pixelsPerTurn = GraphSize.X / (this.graphData.TurnCount + this.AxisPadding.I);

                var observationLabel = Impeller.Scene.Column(
                    Impeller.AlignHorizontally.Center,
                    0.0f,
                    Impeller.Scene.Text(L._("OBSERVATION:"), L.GetFont(FontType.GraphLarge), Impeller.TextSettings.None, 1024),
                    Impeller.Scene.Text(observation.Value.Text, L.GetFont(FontType.GraphSmall), Impeller.TextSettings.AlignCenter, 1024)
                );

                // The portrait region is narrower, because the portrait label is drawn at 0.75
                // scale instead of 0.5.
                var limitRegion = isPortrait ? GraphState.ObservationAreaPortrait : GraphState.ObservationArea;
                // The label is centered over the observation's turn and placed at the region's
                // top. MovedWithin then pulls it back inside the region, so an observation near
                // either end of the x axis does not push the label off the graph area.
                observationLabel = observationLabel.WithColor(Impeller.Color4.Black).WithAlpha(0.90f).Scale(isPortrait ? 0.75f : 0.5f).Center().Translate(pixelsPerTurn * observation.Value.GraphPoint.I + (float)GraphState.PixelOffsetFromAxis, limitRegion.Top, 0.0f).MovedWithin(limitRegion);

                yield return observationLabel;

                // The line ends 5 px past the label's bottom-center edge. The bounds are read
                // after MovedWithin, so the line follows the label wherever it was clamped.
                var endPoint = observationLabel.Bounds.BottomCenter + new Impeller.Vector2(0.0f, 5.0f);
                // The start point is moved an extra 8 px in the negative-y direction from the data
                // point. It ignores the per-species vertical offset used by ComposePopulationLine.
                var startPoint = new Impeller.Vector2(observation.Value.GraphPoint.I * pixelsPerTurn + (float)GraphState.PixelOffsetFromAxis,
                    -observation.Value.GraphPoint.J * pixelsPerIndividual - (float)GraphState.PixelOffsetFromAxis - 8.0f);

                yield return Theme.LineLight(startPoint, endPoint, Impeller.Color4.Black);
                yield return Sprites.UI.Graph.GraphLineCapLight.Scene.WithColor(Impeller.Color4.Black).Center().Translate(endPoint).Translate(-1.0f, 0.5f, 0.0f);
            }
        }

        /// <summary>
        /// Lays out an axis along +x from 0 to length. The title is right-aligned at the far end,
        /// 26 px above or below the axis. Each drawn tick gets a numeric label on the same side.
        /// The y axis uses this same layout and is then rotated by the caller.
        /// </summary>
        private IEnumerable<Impeller.Scene> ComposeAxis(string label, int tickCount, float length, bool labelsAbove)
        {
            // Label.
            var axisLabel = Impeller.Scene.Text(label, L.GetFont(FontType.GraphSmall), Impeller.TextSettings.None, 1024);
            // SetOrigin to the right edge makes the title end exactly at the axis end, whatever
            // its localized width.
            yield return axisLabel.Scale(0.5f).WithColor(Impeller.Color4.Black).WithAlpha(0.90f).SetOrigin(Impeller.RectRegion.Right, 0.0f).Translate(length, (labelsAbove ? -26 : 26), 0.0f);

            // Sweeping the ticks is a little tricky because of the number of ticks. If we have 100 individuals we draw every fifth tick.
            // If we have 1000 individuals, we draw every 20th tick. The only way we can tell how far apart these ticks need to be is because
            // of how far apart the ticks are actually drawn. For example, drawing 100 ticks in one pixel is wasteful but draw 5 ticks in a pixel
            // is okay.
            var tickSpacing = length / tickCount;
            // The tick choice depends on how many pixels one unit gets, not on the unit count.
            // Above 25 px per unit, every unit gets a tick; below 1 px per unit, every 20th unit
            // does; otherwise every fifth unit does. For example, 700 px over 14 turns is 50 px,
            // so every turn is ticked. 625 px over 158 individuals is about 4 px, so every fifth
            // individual is ticked.
            var incrementsPerTick = tickSpacing > 25.0f ? 1 : tickSpacing < 1.0f ? 20 : 5;
            // With a tick on every unit, the last index is tickCount − 1, so no tick falls on the
            // far end of the axis. With coarser ticks, integer division drops any partial
            // interval. For example, 14 units at 50 px give ticks 0 to 13. 158 units at about 3.96
            // px give inc 5 and 31 steps, so ticks run 0 to 155, ending near 613 px of 625. If
            // tickCount were 0, the spacing would be infinity, so inc would be 1, the count −1,
            // and no ticks would be drawn.
            var incrementCount = incrementsPerTick > 1 ? tickCount / incrementsPerTick : (tickCount / incrementsPerTick) - 1;

            // The tick sprite is flipped vertically when labels go below, so it points toward its
            // label. A number is drawn only if its position is more than half the title's width
            // plus 20 px before the axis end. Numbers near the end are dropped so they do not run
            // into the right-aligned title.
            for (var i = 0; i <= incrementCount; ++i)
            {
                // The actual tick marker.
                yield return Sprites.UI.Graph.AxisMarker.Scene.MoveOrigin(3.0f, 13.0f).Scale(1.0f, labelsAbove ? 1 : -1, false).Translate(i * incrementsPerTick * tickSpacing - 1.0f, 0.0f, 0.0f);

                // The label indicator.
                if (i * incrementsPerTick * tickSpacing < length - axisLabel.Bounds.Width * 0.5f - 20.0f)
                    yield return Impeller.Scene.Text((i * incrementsPerTick).ToString(), L.GetFont(FontType.GraphSmall), Impeller.TextSettings.None, 1024).Scale(0.5f).
                        SetOrigin(Impeller.RectRegion.Left, 0.0f).WithColor(Impeller.Color4.Black).WithAlpha(0.90f).MoveCenterTo(new Impeller.Vector2(i * incrementsPerTick * tickSpacing, labelsAbove ? -26.0f : 26.0f));
            }
        }

        /// <summary>
        /// Yields the line segments for one species, then every kept point's cap sprite, then the
        /// species icon at the last point. The caller must pass a non-empty series, because the
        /// extinction check indexes the last element.
        /// </summary>
        private IEnumerable<Impeller.Scene> ComposePopulationLine(PuzzleTileType unit, int verticalOffset)
        {
            // The series is materialized once because it is indexed by position and by its
            // neighbours below.
            var data = this.graphData.Populations[unit].ToArray();
            // This must match ComposeObservation's scale, and the axis tick counts from
            // ComposeGraph, or the curve will drift from its ticks.
            var pixelsPerIndividual = GraphSize.Y / (this.graphData.MaximumPopulation + this.AxisPadding.J);
            var pixelsPerTurn = GraphSize.X / (this.graphData.TurnCount + this.AxisPadding.I);
            // finalPoint ends as the last data point. That point is never skipped, because the
            // slope test needs an index after it.
            var finalPoint = Impeller.Vector2.Zero;
            Impeller.Maybe<Impeller.Vector2> lastPoint = Impeller.Maybe.Nothing;

            var lineCaps = new List<Impeller.Scene>();
            // The slope test compares each point with its raw neighbours, not with the last drawn
            // point. So a run of constant change keeps only its two ends. For example, 20, 16, 12,
            // 8, 8 keeps indexes 0, 3 and 4: indexes 1 and 2 sit on the −4 run, and index 3 is
            // where the change becomes 0.
            for (var i = 0; i < data.Length; ++i)
            {
                // We don't want to draw a bunch of extra line segments when they just appear in the middle of a straight trend. Nobody
                // really cares that the population grew 1 at a time for a few turns, they just want to know that at turn 0 it was 20,
                // and by turn 5 it was 0. Though, we always want to draw endpoints, even in trends, because they denote large changes.
                if (lastPoint.HasValue && i + 1 < data.Length && i - 1 >= 0 && data[i] - data[i - 1] == data[i + 1] - data[i])
                    continue;

                // x grows by one turn width per index. y is the negated population times the
                // scale, plus the species offset. PixelOffsetFromAxis is 0 here, so it adds
                // nothing.
                var thisPoint = new Impeller.Vector2(i * pixelsPerTurn + (float)GraphState.PixelOffsetFromAxis, -data[i] * pixelsPerIndividual + verticalOffset - (float)GraphState.PixelOffsetFromAxis);

                // Draw a little exclamation point for the data point. This is just stored in a list for now because we want
                // to draw them after all the lines have been drawn.
                lineCaps.Add(Sprites.UI.Graph.GraphLineCap.Scene.WithColor(unit.GraphColor).Center().Translate(thisPoint));

                // Draw the line connecting the data points with the population emitted as the result.
                if (lastPoint.HasValue)
                    yield return Theme.Line(lastPoint.Value, thisPoint, unit.GraphColor);

                // lastPoint is the start of the next segment. finalPoint is kept separately for
                // placing the icon after the loop.
                lastPoint = thisPoint;
                finalPoint = thisPoint;
            }

            // Draw all the individual lines caps over top all the troop lines, so the whole shape looks contiguous.
            foreach (var lineCap in lineCaps)
                yield return lineCap;

            // Left align the icon to the final point of the line.
            if (finalPoint.Y >= -10.0f)
                finalPoint.Y -= 35.0f;

            // Before this, a final point within 10 px of the x axis, meaning a population near
            // zero, was moved 35 px further in the negative-y direction so the icon does not sit
            // on the axis. A last value of exactly 0 also stacks the extinction marker on the
            // icon.
            var unitIcon = unit.SceneFoodweb.Scale(0.6f);
            if (data[data.Length - 1] == 0)
                unitIcon = unitIcon.AddAtCenter(Sprites.UI.Graph.Extinction);

            // The icon's left edge is placed at the final point, so it sits just after the end of
            // the line.
            yield return unitIcon.MoveBoundRegionTo(Impeller.RectRegion.Left, finalPoint, 3.0f);
        }
        /// <summary>
        /// Emits the landscape fact card: a screen-sized dimming rectangle, the animal picture, and
        /// the card with its text. While the flyout timer has a value, all parts use the flyout
        /// animation and the dimming fades out. Otherwise the picture slides in from one side and
        /// the card from the other, and the dimming fades in. factCardAnimal is never cleared, so
        /// after a flyout this keeps emitting the card at the flyout timer's current value with a
        /// fully transparent overlay.
        /// </summary>
        private IEnumerable<Impeller.Scene> BuildFactScene(Impeller.LogicalResolution resolution)
        {
            if (factCardAnimal.HasValue)
            {
                var textScene = factCardAnimal.Value.GetAnimalFactTextScene();
                if (flyoutAnimationTimer.HasValue)
                {
                    // The flyout alpha runs from 204.8 (byte 204) down to 0 over
                    // FactCardAnimationDuration, the reverse of the fly-in ramp. Halfway, at 0.375
                    // s, it is 204.8 − 102.4 = 102.
                    yield return Impeller.Scene.RectangleFilled(new Impeller.Rectangle(0.0f, 0.0f, resolution.Size.I, resolution.Size.J), new Impeller.Color4((byte)0, (byte)0, (byte)0, (byte)(204.8 - 256.0 * Math.Min(0.8, 0.8 * flyoutAnimationTimer.Value / GraphState.FactCardAnimationDuration))));
                    // The picture is centered on the screen and then offset by the animation,
                    // which moves it from its rest position out to +1280 px in x.
                    yield return factCardAnimal.Value.FactPicture
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(factCardFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position)
                        .Translate(0.0f, 0.0f, zValue);
                    // MoveCreditsToBottom only chooses the card's rest offset: 185 px in +y, or
                    // 175 px in −y. The card and its text get larger multiples of zValue than the
                    // picture, so the three keep a fixed depth order.
                    if (factCardAnimal.Value.MoveCreditsToBottom)
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                            .Center()
                            .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                            .Translate(335.0f, 185.0f, 0.0f)
                            .Translate(factCardFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position)
                            .Translate(0.0f, 0.0f, zValue * 1.5f);
                    }
                    else
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                            .Center()
                            .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                            .Translate(335.0f, -175.0f, 0.0f)
                            .Translate(factCardFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position)
                            .Translate(0.0f, 0.0f, zValue * 1.5f);
                    }
                }
                else
                {
                    // The fly-in alpha is 256 × min(0.8, 0.8·t/0.75). It grows from 0 to 204.8 and
                    // then holds. At 0.375 s it is 102.
                    yield return Impeller.Scene.RectangleFilled(new Impeller.Rectangle(0.0f, 0.0f, resolution.Size.I, resolution.Size.J), new Impeller.Color4((byte)0, (byte)0, (byte)0, (byte)(256.0 * Math.Min(0.8, 0.8 * this.flyinAnimationTimer / GraphState.FactCardAnimationDuration))));
                    // The picture comes in from −1280 px, while the card below uses the reverse
                    // animation from +1280 px. They enter from opposite sides and meet at their
                    // rest positions.
                    yield return factCardAnimal.Value.FactPicture
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(factCardFlyinAnimation.GetAt((float)flyinAnimationTimer).Position)
                        .Translate(0.0f, 0.0f, zValue);
                    if (factCardAnimal.Value.MoveCreditsToBottom)
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                            .Center()
                            .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                            .Translate(335.0f, 185.0f, 0.0f)
                            .Translate(reverseFactCardFlyinAnimation.GetAt((float)flyinAnimationTimer).Position)
                            .Translate(0.0f, 0.0f, zValue * 1.5f);
                    }
                    else
                    {
                        yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                            .Center()
                            .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                            .Translate(335.0f, -175.0f, 0.0f)
                            .Translate(reverseFactCardFlyinAnimation.GetAt((float)flyinAnimationTimer).Position)
                            .Translate(0.0f, 0.0f, zValue * 1.5f);
                    }
                }
            }
        }
        /// <summary>
        /// Portrait version of BuildFactScene, with the same two phases and alpha ramps. The
        /// overlay is scaled 2× about the screen center. The picture sits 100 px lower and is
        /// scaled to 0.57 about the center. The card always rests 200 px in −y, with no
        /// MoveCreditsToBottom choice.
        /// </summary>
        private IEnumerable<Impeller.Scene> BuildFactPortrait(Impeller.LogicalResolution resolution)
        {
            if (factCardAnimal.HasValue)
            {
                var textScene = factCardAnimal.Value.GetAnimalFactTextScene();
                if (flyoutAnimationTimer.HasValue)
                {
                    yield return Impeller.Scene.RectangleFilled(new Impeller.Rectangle(0.0f, 0.0f, resolution.Size.I, resolution.Size.J), new Impeller.Color4((byte)0, (byte)0, (byte)0, (byte)(204.8 - 256.0 * Math.Min(0.8, 0.8 * flyoutAnimationTimer.Value / GraphState.FactCardAnimationDuration)))).ScaleAbout(new Impeller.Vector2(2.0f, 2.0f), resolution.Bounds.Center);
                    yield return factCardAnimal.Value.FactPicture
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(0.0f, 100.0f, 0.0f)
                        .Translate(factCardFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position)
                        .ScaleAbout(new Impeller.Vector2(0.57f, 0.57f), resolution.Bounds.Center)
                        .Translate(0.0f, 0.0f, zValue);
                    yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(
                        textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(0.0f, -200.0f, 0.0f)
                        .Translate(factCardFlyoutAnimation.GetAt((float)flyoutAnimationTimer.Value).Position)
                        .Translate(0.0f, 0.0f, zValue * 1.5f);
                }
                else
                {
                    // The fly-in picture uses the −1280 animation and the card, further down, uses
                    // the +1280 reverse animation, as in landscape.
                    yield return Impeller.Scene.RectangleFilled(new Impeller.Rectangle(0.0f, 0.0f, resolution.Size.I, resolution.Size.J), new Impeller.Color4((byte)0, (byte)0, (byte)0, (byte)(256.0 * Math.Min(0.8, 0.8 * this.flyinAnimationTimer / GraphState.FactCardAnimationDuration)))).ScaleAbout(new Impeller.Vector2(2.0f, 2.0f), resolution.Bounds.Center);
                    yield return factCardAnimal.Value.FactPicture
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(0.0f, 100.0f, 0.0f)
                        .Translate(factCardFlyinAnimation.GetAt((float)flyinAnimationTimer).Position)
                        .ScaleAbout(new Impeller.Vector2(0.57f, 0.57f), resolution.Bounds.Center)
                        .Translate(0.0f, 0.0f, zValue);
                    yield return Sprites.UI.Facts.FactCard.Scene.AddAtCenter(
                        textScene.Translate(0.0f, 0.0f, zValue * 2.0f))
                        .Center()
                        .Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0.0f)
                        .Translate(0.0f, -200.0f, 0.0f)
                        .Translate(reverseFactCardFlyinAnimation.GetAt((float)flyinAnimationTimer).Position)
                        .Translate(0.0f, 0.0f, zValue * 1.5f);
                }
            }
        }

        /// <summary>
        /// Builds the portrait layout. The background, graph and header are composed at full size,
        /// then scaled to 0.67 and centered on the screen as one group. The food web, continue
        /// button and fact card are placed outside that scaled group. Unlike landscape, the
        /// continue button here does not slide in.
        /// </summary>
        private Impeller.Scene BuildScenePortrait(Impeller.InputMethod inputMethod, Impeller.LogicalResolution resolution)
        {
            // A touch is accepted only after the fly-in has run its full duration and no flyout
            // has started. It starts the flyout timer at 0 and plays a sound once. Touches during
            // the fly-in, or after the flyout has started, do nothing.
            var factCard = Impeller.Scene.Group(
                Impeller.Scene.Dynamic(() => Impeller.Scene.Group(this.BuildFactPortrait(resolution))),
                Impeller.Scene.EventHandler<Impeller.TouchDownEvent>(e =>
                {
                    if (this.flyinAnimationTimer >= GraphState.FactCardAnimationDuration && !this.flyoutAnimationTimer.HasValue)
                    {
                        this.flyoutAnimationTimer = 0.0;
                        Sounds.MenuShuffle.Play(default(Impeller.Vector3));
                    }
                }));

            Impeller.Sprite continueSprite;
            // Only three languages have sprites. Any other current language makes scene building
            // throw.
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    continueSprite = Sprites.UI.Graph.Continue;
                    break;
                case LocalizationLanguage.Spanish:
                    continueSprite = Sprites.UI.Graph.Continue_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    continueSprite = Sprites.UI.Graph.Continue_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // Both the button and the back-press handler just set exitNow. The transition itself
            // happens in the next Update.
            var exitButton = new TouchButtonWidget((Impeller.Scene)continueSprite, (Impeller.Scene)continueSprite, () => this.exitNow = true);
            // The food web reports picks to OnOrganismSelectedInFoodWeb, which decides whether a
            // new fact card may start.
            var foodweb = new FoodwebWidget(this.mission, this.OnOrganismSelectedInFoodWeb);
            var foodwebScene = foodweb.PortraitScene;

            Impeller.Sprite headerSprite;
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    headerSprite = Sprites.UI.Graph.GraphHeader;
                    break;
                case LocalizationLanguage.Spanish:
                    headerSprite = Sprites.UI.Graph.GraphHeader_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    headerSprite = Sprites.UI.Graph.GraphHeader_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // The graph is scaled to 0.9 inside the group, so with the group's 0.67 it ends up at
            // about 0.6 of its axis-space size.
            return Impeller.Scene.Group(
                Impeller.Scene.Group(
                    Sprites.UI.Graph.BackgroundPortrait.Scene.Scale(1.4925373f).Translate(-Resolutions.GetHalfOffset(resolution)),
                    Impeller.Scene.EventHandler<Impeller.BackPressedEvent>(e => this.exitNow = true),
                    this.ComposeGraph(true).Scale(0.9f).Translate(86.0f, 1335.0f, 0.0f).Translate(0.0f, 0.0f, this.zValue),
                    headerSprite.Scene.MoveCenterTo(Resolutions.GetMaxSize(resolution).I * 0.79f, 770.0f))
                    .Scale(0.67f)
                    .MoveCenterTo(resolution.Bounds.Center)
                    .Translate(Resolutions.HalfMinOffset(resolution)),
                foodwebScene.Translate(-24.0f, 70.0f, 0.0f).Translate(0.0f, 0.0f, this.zValue),
                Impeller.Scene.Dynamic(() => exitButton.Scene.Translate(390.0f, 537.0f, 0.0f)).Translate(0.0f, 0.0f, this.zValue),
                factCard.Translate(0.0f, 0.0f, this.zValue));
        }

        /// <summary>
        /// Portrait resolutions go to BuildScenePortrait. Landscape builds the same parts, with the
        /// graph at full size and the fact card layered at 2.5 × zValue in depth.
        /// </summary>
        Impeller.Scene Impeller.IProgramState.BuildScene(Impeller.InputMethod inputMethod, Impeller.LogicalResolution resolution)
        {
            if (resolution.IsPortrait)
                return this.BuildScenePortrait(inputMethod, resolution);

            // Same touch rule as in portrait: a touch starts the flyout only after the fly-in has
            // finished and only once.
            var factCard = Impeller.Scene.Group(
                Impeller.Scene.Dynamic(() => Impeller.Scene.Group(this.BuildFactScene(resolution))),
                Impeller.Scene.EventHandler<Impeller.TouchDownEvent>(e =>
                {
                    if (this.flyinAnimationTimer >= GraphState.FactCardAnimationDuration && !this.flyoutAnimationTimer.HasValue)
                    {
                        this.flyoutAnimationTimer = 0.0;
                        Sounds.MenuShuffle.Play(default(Impeller.Vector3));
                    }
                }));

            Impeller.Sprite continueSprite;
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    continueSprite = Sprites.UI.Graph.Continue;
                    break;
                case LocalizationLanguage.Spanish:
                    continueSprite = Sprites.UI.Graph.Continue_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    continueSprite = Sprites.UI.Graph.Continue_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // The button's position is read in a Dynamic lambda, so it follows
            // continueFlyinAnimation over time.
            var exitButton = new TouchButtonWidget((Impeller.Scene)continueSprite, (Impeller.Scene)continueSprite, () => this.exitNow = true);
            var foodweb = new FoodwebWidget(this.mission, this.OnOrganismSelectedInFoodWeb);

            Impeller.Sprite headerSprite;
            switch (L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    headerSprite = Sprites.UI.Graph.GraphHeader;
                    break;
                case LocalizationLanguage.Spanish:
                    headerSprite = Sprites.UI.Graph.GraphHeader_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    headerSprite = Sprites.UI.Graph.GraphHeader_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // The continue button sits 400 px to the right for the first second, then eases into
            // place by 1.5 s, driven by animationTimer.
            return Impeller.Scene.Group(
                Impeller.Scene.Group(
                    Sprites.UI.Graph.Background.Scene.Translate(-Resolutions.GetHalfOffset(resolution)),
                    Impeller.Scene.EventHandler<Impeller.BackPressedEvent>(e => this.exitNow = true),
                    this.ComposeGraph(false).Translate(495.0f, 673.0f, 0.0f).Translate(0.0f, 0.0f, this.zValue),
                    Impeller.Scene.Dynamic(() => exitButton.Scene.MoveTopLeftTo(new Impeller.Vector2(1122.0f, 110.0f) + this.continueFlyinAnimation.GetAt((float)this.animationTimer).Position)).Translate(0.0f, 0.0f, this.zValue),
                    foodweb.Scene.Translate(0.0f, 0.0f, this.zValue),
                    headerSprite.Scene.MoveCenterTo(Resolutions.GetMaxSize(resolution).I * 0.68f, 62.0f).Translate(0.0f, 0.0f, this.zValue))
                    .Translate(Resolutions.HalfMinOffset(resolution)),
                factCard.Translate(0.0f, 0.0f, this.zValue * 2.5f));
        }

        /// <summary>
        /// animationTimer always advances. The fly-in and flyout timers advance one at a time: the
        /// flyout timer once it has a value, otherwise the fly-in timer. The fly-in timer keeps
        /// growing past the animation length until a flyout starts.
        /// </summary>
        Impeller.ProgramStateCommand Impeller.IProgramState.Update(double elapsedTime)
        {
            this.animationTimer += elapsedTime;
            if (this.flyoutAnimationTimer.HasValue)
            {
                this.flyoutAnimationTimer = this.flyoutAnimationTimer.Value + elapsedTime;
                // When the flyout has run its full length, the card is marked as no longer shown,
                // which lets OnOrganismSelectedInFoodWeb accept a new pick.
                if (this.flyoutAnimationTimer.Value >= GraphState.FactCardAnimationDuration)
                    this.displayFactCard = false;
            }
            else
            {
                this.flyinAnimationTimer += elapsedTime;
            }

            if (this.exitNow)
            {
                // With GenerateFakeGraphData set, leaving opens another graph state for a random
                // mission, chosen after skipping the first three of a random ecosystem, instead of
                // returning to level select.
                if (GameGlobal.GenerateFakeGraphData)
                {
                    var ecosystem = GameGlobal.Random.Choice<EcosystemType>(EcosystemTypes.All);
                    var randomMission = GameGlobal.Random.Choice<MissionType>(ecosystem.Missions.Skip(3));
                    return Impeller.ProgramStateCommand.TransitionTo(new GraphState(randomMission, new PuzzleGraph(ecosystem), false));
                }

                // The trophy flag and mission passed to the constructor are handed back to level
                // select.
                return Impeller.ProgramStateCommand.TransitionTo(
                    new LevelSelectState(this.mission.Ecosystem, this.newTrophyEarned, this.mission),
                    new ExitTransition(Impeller.Direction.Down, 0.5f));
            }

            return Impeller.ProgramStateCommand.Continue();
        }

        /// <summary>
        /// A pick is accepted only when no card is shown, or the current card's flyout has
        /// finished. It then starts a fresh fly-in by clearing the flyout timer and setting the
        /// fly-in timer to 0. Picks made while a card is flying in, shown, or flying out are
        /// ignored.
        /// </summary>
        private void OnOrganismSelectedInFoodWeb(PuzzleTileType organism)
        {
            if (!this.displayFactCard || (this.flyoutAnimationTimer.HasValue && this.flyoutAnimationTimer.Value >= GraphState.FactCardAnimationDuration))
            {
                this.factCardAnimal = organism;
                this.displayFactCard = true;
                this.flyoutAnimationTimer = Impeller.Maybe.Nothing;
                this.flyinAnimationTimer = 0.0;
            }
        }


        /// <summary>
        /// Offsets the continue button 400 px in x from 0 s to 1 s, then eases it to its rest
        /// position by 1.5 s.
        /// </summary>
        private static Impeller.KeyFrameAnimationType<Impeller.Transform2> ContinueFlyinAnimation = new Impeller.KeyFrameAnimationType<Impeller.Transform2>
        {
            RunCount = 1,
            InterpFunc = Impeller.InterpFuncs.EaseInOut,
            AllFrames = new Impeller.KeyFrames<Impeller.Transform2>
            {
                { 0.0f, new Impeller.Transform2(400.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) },
                { 1.0f, new Impeller.Transform2(400.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) },
                { 1.5f, new Impeller.Transform2(0.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) }
            }
        };

        /// <summary>
        /// Axis lengths in pixels: 700 along x and 625 along y. Every pixels-per-unit scale and the
        /// tick spacing divide these by the padded unit counts.
        /// </summary>
        private static readonly Impeller.Vector2 GraphSize = new Impeller.Vector2(690.0f + 10.0f, 615.0f + 10.0f);
        private static readonly Impeller.Rectangle ObservationArea = new Impeller.Rectangle(24.0f, -555.0f, 590.0f, 120.0f);
        /// <summary>
        /// Same as ObservationArea but 520 px instead of 590 in its third value. It is used when
        /// the observation label is drawn larger in portrait.
        /// </summary>
        private static readonly Impeller.Rectangle ObservationAreaPortrait = new Impeller.Rectangle(24.0f, -555.0f, 520.0f, 120.0f);
        private static readonly int PixelOffsetFromAxis = 0;
        /// <summary>
        /// Length of the fact card fly-in and flyout in seconds, also used by the alpha ramps and
        /// the touch and pick gates. This static must stay above the animation fields below that
        /// use it, because static initializers run in text order and would otherwise read 0.
        /// </summary>
        private static readonly float FactCardAnimationDuration = 0.75f;

        private readonly MissionType mission;
        private readonly PuzzleGraph graphData;
        /// <summary>
        /// Seconds since this state was created. It drives only the continue button's fly-in.
        /// </summary>
        private double animationTimer = 0.0f;
        private Impeller.IAnimatable<Impeller.Transform2> continueFlyinAnimation = ContinueFlyinAnimation.Create(null);

        /// <summary>
        /// Set by the continue button or a back press and checked on the next Update.
        /// </summary>
        private bool exitNow = false;

        public bool displayFactCard = false;
        public bool canDismissFactCard = true;
        /// <summary>
        /// Seconds since the current fly-in began. It starts at 0 and only advances while
        /// flyoutAnimationTimer is Nothing.
        /// </summary>
        private double flyinAnimationTimer;
        /// <summary>
        /// Moves the fact picture from −1280 px in x to its rest position over the fly-in duration.
        /// </summary>
        private static Impeller.KeyFrameAnimationType<Impeller.Transform2> FactCardFlyinAnimation = new Impeller.KeyFrameAnimationType<Impeller.Transform2>
        {
            RunCount = 1,
            InterpFunc = Impeller.InterpFuncs.EaseInOut,
            AllFrames = new Impeller.KeyFrames<Impeller.Transform2>
            {
                { 0.0f, new Impeller.Transform2(-1280.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) },
                { GraphState.FactCardAnimationDuration, new Impeller.Transform2(0.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) }
            }
        };
        /// <summary>
        /// The animation instances are per state. They are only sampled at the timer values, so
        /// restarting a card only needs the timers reset.
        /// </summary>
        private Impeller.IAnimatable<Impeller.Transform2> factCardFlyinAnimation = FactCardFlyinAnimation.Create(null);
        /// <summary>
        /// Moves both the picture and the card from rest out to +1280 px in x.
        /// </summary>
        private static Impeller.KeyFrameAnimationType<Impeller.Transform2> FactCardFlyoutAnimation = new Impeller.KeyFrameAnimationType<Impeller.Transform2>
        {
            RunCount = 1,
            InterpFunc = Impeller.InterpFuncs.EaseInOut,
            AllFrames = new Impeller.KeyFrames<Impeller.Transform2>
            {
                { 0.0f, new Impeller.Transform2(0.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) },
                { GraphState.FactCardAnimationDuration, new Impeller.Transform2(1280.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) }
            }
        };
        private Impeller.IAnimatable<Impeller.Transform2> factCardFlyoutAnimation = FactCardFlyoutAnimation.Create(null);
        /// <summary>
        /// Moves the card from +1280 px in x to rest, so it enters from the side opposite the
        /// picture.
        /// </summary>
        private static Impeller.KeyFrameAnimationType<Impeller.Transform2> ReverseFactCardFlyinAnimation = new Impeller.KeyFrameAnimationType<Impeller.Transform2>
        {
            RunCount = 1,
            InterpFunc = Impeller.InterpFuncs.EaseInOut,
            AllFrames = new Impeller.KeyFrames<Impeller.Transform2>
            {
                { 0.0f, new Impeller.Transform2(1280.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) },
                { GraphState.FactCardAnimationDuration, new Impeller.Transform2(0.0f, 0.0f, new Impeller.Degrees(0.0f), 1.0f, 1.0f, 1.0f) }
            }
        };
        private Impeller.IAnimatable<Impeller.Transform2> reverseFactCardFlyinAnimation = ReverseFactCardFlyinAnimation.Create(null);
        /// <summary>
        /// Nothing while a card is flying in or shown, or before any card has been picked.
        /// Otherwise it holds the seconds since the flyout started.
        /// </summary>
        private Impeller.Maybe<double> flyoutAnimationTimer = Impeller.Maybe.Nothing;
        private bool newTrophyEarned;
        /// <summary>
        /// The organism whose fact card is drawn. Once set, it stays set until a new pick replaces
        /// it.
        /// </summary>
        private Impeller.Maybe<PuzzleTileType> factCardAnimal = Impeller.Maybe.Nothing;
        /// <summary>
        /// Depth step for layering. Graph, food web and button use one step; the fact card group,
        /// picture, card and text use larger multiples.
        /// </summary>
        private float zValue = -0.1f;
    }
}

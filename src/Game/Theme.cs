/*
 * Builds the game's styled text and widget scenes from a fixed set of colors and fonts, so callers
 * get consistently colored titles, body text, organism tiles, food labels, tutorial panels, graph
 * lines and foodweb buttons. Most text helpers pick their font through L.GetFont, so it follows
 * the current language. The EnglishInvariant variants and the huge and outline titles use fixed
 * Fonts entries instead. Shadowed titles draw one text scene twice, the second copy offset by (1,
 * 2) in another color. OrganismOverview and OrganismEats place their organism scenes through
 * OrganismInSlot.
 */
using System.Linq;
using Impeller;

namespace Game {
    static class Theme {
        /// <summary>
        /// Fill and outline colors for the two-layer titles built by TitleHuge and
        /// TitleMediumOutline.
        /// </summary>
        static readonly Color4 ScoreTextColor = Color4.FromRgbHex(0xEE452E);
        static readonly Color4 ScoreTextOutlineColor = Color4.FromRgbHex(0x672405);

        static readonly Color4 PrimaryText = Color4.FromRgbHex(0x48230A);
        /// <summary>
        /// In the shadowed titles, ButtonText colors the unshifted glyphs and ButtonTextShadow the
        /// copy offset by (1, 2).
        /// </summary>
        static readonly Color4 ButtonText = Color4.FromRgbHex(0x843B00);
        static readonly Color4 ButtonTextShadow = Color4.FromRgbHex(0xFFAD26);
        public static readonly Color4 GraphLineColor = Color4.White;

        /// <summary>
        /// Layers an outline-font copy in the outline color with a fill-font copy in the score
        /// color; both use the same text and wrap width so the glyphs line up.
        /// </summary>
        public static Scene TitleHuge(string text) {
            return Scene.Group(
                Scene.Text(text, Fonts.Title_HugeOutline, TextSettings.None, 1024).WithColor(ScoreTextOutlineColor),
                Scene.Text(text, Fonts.Title_Huge, TextSettings.None, 1024).WithColor(ScoreTextColor));
        }
        public static Scene TitleLarge(string text) {
            return Scene.Text(text, L.GetFont(FontType.TitleLarge), TextSettings.None, 1024).WithColor(PrimaryText);
        }
        public static Scene TitleLargeWithShadow(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleLarge), TextSettings.None, 1024);
            // One text scene serves both layers: the shadow-colored copy is moved by (1, 2) and
            // listed first, and the ButtonText copy second.
            return Scene.Group(text0.WithColor(ButtonTextShadow).Translate(1, 2, 0), text0.WithColor(ButtonText));
        }
        public static Scene TitleLargeWithShadowInverted(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleLarge), TextSettings.None, 1024);
            // Inverted order: the unshifted ButtonText copy is listed first and the shifted
            // ButtonTextShadow copy second, the reverse of TitleLargeWithShadow; the medium and
            // small inverted variants follow the same pattern.
            return Scene.Group(text0.WithColor(ButtonText), text0.WithColor(ButtonTextShadow).Translate(1, 2, 0));
        }
        
        public static Scene TitleMedium(string text) {
            return Scene.Text(text, L.GetFont(FontType.TitleMedium), TextSettings.None, 1024).WithColor(PrimaryText);
        }
        /// <summary>
        /// Uses the fixed Title_Medium font rather than the language-selected one; OrganismEats
        /// uses it for the untranslated chain-length label.
        /// </summary>
        public static Scene TitleMediumEnglishInvariant(string text) {
            return Scene.Text(text, Fonts.Title_Medium, TextSettings.None, 1024).WithColor(PrimaryText);
        }
        public static Scene TitleMediumWithShadow(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleMedium), TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonTextShadow).Translate(1, 2, 0), text0.WithColor(ButtonText));
        }
        public static Scene TitleMediumWithShadowInverted(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleMedium), TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonText), text0.WithColor(ButtonTextShadow).Translate(1, 2, 0));
        }
        public static Scene TitleMediumOutline(string text) {
            return Scene.Group(
                Scene.Text(text, Fonts.Title_MediumOutline, TextSettings.None, 1024).WithColor(ScoreTextOutlineColor),
                Scene.Text(text, Fonts.Title_Medium, TextSettings.None, 1024).WithColor(ScoreTextColor));
        }
        
        public static Scene TitleSmall(string text) {
            return Scene.Text(text, L.GetFont(FontType.TitleSmall), TextSettings.None, 1024).WithColor(PrimaryText);
        }
        public static Scene TitleSmallWithShadow(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleSmall), TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonTextShadow).Translate(1, 2, 0), text0.WithColor(ButtonText));
        }
        /// <summary>
        /// EnglishInvariant variants replace L.GetFont with the fixed Fonts.Title_Small and
        /// otherwise match their shadowed counterparts.
        /// </summary>
        public static Scene TitleSmallWithShadowEnglishInvariant(string text) {
            var text0 = Scene.Text(text, Fonts.Title_Small, TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonTextShadow).Translate(1, 2, 0), text0.WithColor(ButtonText));
        }
        public static Scene TitleSmallWithShadowInverted(string text) {
            var text0 = Scene.Text(text, L.GetFont(FontType.TitleSmall), TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonText), text0.WithColor(ButtonTextShadow).Translate(1, 2, 0));
        }
        public static Scene TitleSmallWithShadowInvertedEnglishInvariant(string text) {
            var text0 = Scene.Text(text, Fonts.Title_Small, TextSettings.None, 1024);
            return Scene.Group(text0.WithColor(ButtonText), text0.WithColor(ButtonTextShadow).Translate(1, 2, 0));
        }
        
        /// <summary>
        /// Body text is centered and wrapped; the float width is truncated to an int, so 300.7
        /// wraps at 300.
        /// </summary>
        public static Scene Text(string text, float wrapWidth = 2048) {
            return Scene.Text(text, L.GetFont(FontType.BodyMedium), TextSettings.AlignCenter, (int)wrapWidth).WithColor(PrimaryText);
        }
        public static Scene TextItalic(string text) {
            return Scene.Text(text, L.GetFont(FontType.BodyMediumItalic), TextSettings.None, 1024).WithColor(PrimaryText);
        }

        /// <summary>
        /// Places the organism's bounds center 2 units left of the slot's center, and moves it
        /// -0.05 in z relative to the slot so the two are layered apart.
        /// </summary>
        public static Scene OrganismInSlot(Scene organism) {
            return Sprites.UI.OrganismTile.Slot.Scene.Add(
                organism.Translate(-organism.Bounds.Center + Sprites.UI.OrganismTile.Slot.Scene.Bounds.Center - new Vector2(2, 0))
                        .Translate(0, 0, -0.05f));
        }

        public static Scene OrganismOverview(PuzzleTileType tileType) {
            var name = TitleMedium(tileType.Name.ToUpper()).Translate(0, 0, -0.05f);
            // Long names shrink to 80%: a name 130 units wide becomes 104, while one exactly 100
            // wide is left unchanged.
            if (name.Bounds.Width > 100) {
                name = name.Scale(0.8f);
            }

            // Stacks the italic role under the name with a -3 gap, then the organism's small scene
            // in a slot with a 3 gap.
            return name
                   .AddAt(RectRegion.Bottom, -3, TextItalic(tileType.Role.ToUpper()))
                   .AddAt(RectRegion.Bottom, 3, OrganismInSlot(tileType.SceneTiny))
                   .Translate(0, 0, -0.1f);
        }

        public static Scene OrganismEats(OrganismWidget organismWidget, PuzzleTileType tileType) {
            var scenes = tileType.FoodScenes;
               // The food list follows the widget's challenge state; Uncompleted and any state not
               // listed use the base FoodScenes.
               switch (organismWidget.challengeState) {
                    case OrganismWidget.ChallengeState.Uncompleted:
                        default:
                        scenes = tileType.FoodScenes;
                        break;
                    case OrganismWidget.ChallengeState.Completed1:
                        scenes = tileType.FoodScenesChallenge1;
                        break;
                    case OrganismWidget.ChallengeState.Completed2:
                        scenes = tileType.FoodScenesChallenge2;
                        break;
               }

            // With MatchMixing.One the row shows two alternatives, each labeled EATS plus the
            // chain length and joined by OR. Only the first two food scenes are read, so the list
            // must hold at least two.
            if(tileType.MatchMixingAllowed == MatchMixing.One) {
                return Scene.Row(AlignVertically.Center, 8,
                    Scene.Space(6, 1),
                    Scene.Column(AlignHorizontally.Right, -4, TitleSmall(L._("EATS", string.Empty)), TitleMediumEnglishInvariant($"{tileType.ChainLength}x")), OrganismInSlot(scenes[0]),
                    TitleMedium(L._("OR", string.Empty)),
                    Scene.Column(AlignHorizontally.Right, -4, TitleSmall(L._("EATS", string.Empty)), TitleMediumEnglishInvariant($"{tileType.ChainLength}x")), OrganismInSlot(scenes[1]));
            }

            // Otherwise a single label (for a chain length of 3, 'EATS' over '3x') precedes every
            // food scene, each in a slot, spaced 1 apart.
            return Scene.Row(AlignVertically.Center, 8,
                Scene.Column(AlignHorizontally.Right, -4, TitleSmall(L._("EATS", string.Empty)), TitleMediumEnglishInvariant($"{tileType.ChainLength}x")).Translate(0, 0, -0.1f),
                Scene.Row(AlignVertically.Center, 1, scenes.Select(OrganismInSlot)));
        }
        public static Scene OrganismEatsPortrait(OrganismWidget organismWidget, PuzzleTileType tileType) {
            var scenes = tileType.FoodScenes;
               switch (organismWidget.challengeState) {
                    case OrganismWidget.ChallengeState.Uncompleted:
                        default:
                        scenes = tileType.FoodScenes;
                        break;
                    case OrganismWidget.ChallengeState.Completed1:
                        scenes = tileType.FoodScenesChallenge1;
                        break;
                    case OrganismWidget.ChallengeState.Completed2:
                        scenes = tileType.FoodScenesChallenge2;
                        break;
               }

               // When every food may be mixed, the label is the plain '{0}x' with spacing 30.
               // Otherwise it is the translated '{0}x OR {0}x' with spacing 50, filled with the
               // same chain length twice, so a chain length of 3 gives '3x OR 3x' from the
               // untranslated pattern.
               float spaceBetween = 30;
               var eatString = "{0}x";
            if(tileType.MatchMixingAllowed != MatchMixing.All) {
                eatString = L._("{0}x OR {0}x", string.Empty);
                   spaceBetween = 50;
               }

               // Here the food scenes are used as they are, without slots, evenly spaced and
               // centered.
               var scene = Scene
                .EvenlySpacedRow(AlignVertically.Center, spaceBetween, scenes)
                .Center();
            
            // The translated label uses the language font and the plain one the fixed font; either
            // is centered on the row, then moved -38 in y and -0.1 in z.
            return Scene.Group(
                scene,
                (tileType.MatchMixingAllowed != MatchMixing.All
                    ? TitleMedium(string.Format(eatString, tileType.ChainLength))
                    : TitleMediumEnglishInvariant(string.Format(eatString, tileType.ChainLength))).MoveCenterTo(scene.Bounds.Center).Translate(0, -38, -0.1f));
        }

        /// <summary>
        /// The text's z offset is applied inside the panel before the whole panel is centered and
        /// moved to (x, y).
        /// </summary>
        public static Scene TutorialPanel(string text, float x, float y, float z = 0.0f) {
            return Sprites.UI.TutorialPanel.Scene.AddAtCenter(
                Scene.Text(text, L.GetFont(FontType.BodyLarge), TextSettings.AlignCenter, 1024)
                     .WithColor(Color4.FromRgbHex(0x441F07))
                     .Translate(0, 0, z))
                .Center()
                .Translate(x, y, 0.0f);
        }

        /// <summary>
        /// Stretches the graph line sprite into a segment: its width becomes the segment length and
        /// its height stays the sprite's. The origin is set to its left edge so rotation pivots
        /// there, then it is turned by the negated vector angle and moved to start. For example,
        /// from (0, 0) to (30, 40) gives a 50-long quad.
        /// </summary>
        public static Scene Line(Vector2 start, Vector2 end, Color4 color) {
            var v = end - start;
            return Scene.Quad(
                    new Rectangle(0, 0, v.Length, Sprites.UI.Graph.GraphLine.Scene.Bounds.Height),
                    new Rectangle(0, 0, v.Length, Sprites.UI.Graph.GraphLine.Scene.Bounds.Height),
                    Sprites.UI.Graph.GraphLine.Textures[0])
                .SetOrigin(RectRegion.Left, 0)
                .WithColor(color)
                .Rotate(-v.Angle)
                .Translate(start);
        }

        /// <summary>
        /// Same construction as Line, using the GraphLineLight sprite.
        /// </summary>
        public static Scene LineLight(Vector2 start, Vector2 end, Color4 color) {
            var v = end - start;
            return Scene.Quad(
                    new Rectangle(0, 0, v.Length, Sprites.UI.Graph.GraphLineLight.Scene.Bounds.Height),
                    new Rectangle(0, 0, v.Length, Sprites.UI.Graph.GraphLineLight.Scene.Bounds.Height),
                    Sprites.UI.Graph.GraphLineLight.Textures[0])
                .SetOrigin(RectRegion.Left, 0)
                .WithColor(color)
                .Rotate(-v.Angle)
                .Translate(start);
        }

        public static Scene FoodwebButton(System.Action<PuzzleTileType> onClick, PuzzleTileType organism, float x, float y, bool renderIcon = false, bool isPortrait = false) {
            // Without the icon, the button is an empty area the size of the icon's bounds,
            // clickable but not drawn.
            var scene = renderIcon
                ? organism.SceneFoodweb
                : Scene.Space(organism.SceneFoodweb.Bounds);
            // In portrait, the (x, y) offset is applied between a -90 and a +90 degree rotation,
            // so it is turned a quarter turn before the fixed (488, 5) shift is added.
            if(isPortrait) {
                scene = scene.Center().Rotate(new Degrees(-90f)).Translate(-x, -y, 0f).Rotate(new Degrees(90)).Translate(488f, 5f, 0f);
            } else {
                scene = scene.Center().Translate(x, y, 0);
            }
            // The same scene serves as both button states; a click calls onClick with this
            // organism.
            var w = new ButtonWidget(scene, scene, () => {onClick(organism);});
            return w.Scene;
        }
    }
}

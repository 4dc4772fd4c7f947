/*
 * Builds the game tile for one organism in a landscape and a portrait layout, with an ability
 * button when the tile type has an ability. Each time IsExtinct, AbilityUsesRemaining or
 * AbilityPartialProgress is set, Compose rebuilds both layouts into private fields. The public
 * Scene and PortraitScene are dynamic wrappers that read those fields, so callers keep the same
 * objects across rebuilds. A press of either button passes the tile type to the onAbilityActivate
 * callback. The isAbilityActive callback picks between the ability overlay and the cancel overlay,
 * and a clock fed by update events times the button flash.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Impeller;

namespace Game
{
    internal sealed class OrganismWidget : IWidget
    {
        /// <summary>
        /// The wrapper is created once in the constructor and returns whatever composedScene holds
        /// when it is drawn.
        /// </summary>
        public Scene Scene { get; private set; }
        public Scene PortraitScene { get; private set; }

        /// <summary>
        /// Compose replaces these fields on every state change and never edits them in place.
        /// </summary>
        private Scene composedScene;
        private Scene composedPortraitScene;

        private readonly Action<PuzzleTileType> onAbilityActivate;
        private readonly Func<bool> isAbilityActive;
        public int challengeState;
        public static class ChallengeState { public const int Uncompleted = 0, Completed1 = 1, Completed2 = 2; }

        private bool isExtinct = false;
        public bool IsExtinct
        {
            get { return isExtinct; }
            set
            {
                // The sound plays only when the value goes from false to true. Compose still runs
                // on every set, including when the value has not changed.
                if (value && !isExtinct)
                    Sounds.Extinct.Play();
                isExtinct = value;
                Compose();
            }
        }

        private int abilityUsesRemaining = 0;
        public int AbilityUsesRemaining
        {
            get { return abilityUsesRemaining; }
            set
            {
                // Compose is required here because the charged button's "xN" text is built into
                // its overlays at compose time. Without it the count shown would stay at its old
                // value.
                abilityUsesRemaining = value;
                Compose();
            }
        }

        private int abilityPartialProgress = 0;
        public int AbilityPartialProgress
        {
            get { return abilityPartialProgress; }
            set
            {
                // This value is the number of charge pips drawn. Enumerable.Repeat throws on a
                // negative count, so the value must be 0 or more when Compose runs.
                abilityPartialProgress = value;
                Compose();
            }
        }

        /// <summary>
        /// This is the widget's own clock. The update handlers inside the composed scenes add each
        /// frame's time to it, and the flash timing is measured against it.
        /// </summary>
        private float lastUpdateTime = 0;
        private float flashStartTime = 0;
        private bool flashButton = false;
        public bool FlashButton
        {
            get { return flashButton; }
            set
            {
                flashButton = value;
                // The flash starts a fixed delay after the current clock time. For example, if the
                // clock reads 10 and the delay were 0.5, the flash would begin at 10.5.
                flashStartTime = lastUpdateTime + (float)PuzzleState.FlashStartDelay;
            }
        }

        private readonly PuzzleTileType tileType;

        private TouchButtonWidget buttonLandscape;
        private TouchButtonWidget buttonPortrait;

        static readonly Rectangle TitleBounds = new Rectangle(7, 0, 118, 108);
        /// <summary>
        /// The 240-wide content area sits to the right of TitleBounds, and the overview image is
        /// centred inside TitleBounds.
        /// </summary>
        static readonly Rectangle ContentBounds = new Rectangle(0, 0, 240, 108).At(RectRegion.Right, TitleBounds);
        static readonly Rectangle TitleBoundsPortrait = new Rectangle(5, 0, 115, 125);
        

        public OrganismWidget
        (
            PuzzleTileType tileType,
            Action<PuzzleTileType> onAbilityActivate,
            Func<bool> isAbilityActive,
            int challengeState
        )
        {
            this.challengeState = challengeState;
            this.tileType = tileType;
            this.onAbilityActivate = onAbilityActivate;
            this.isAbilityActive = isAbilityActive;

            // Compose fills the composed fields and creates the buttons before either dynamic
            // wrapper can be drawn.
            Compose();

            Scene = Impeller.Scene.Dynamic(() => composedScene);
            PortraitScene = Impeller.Scene.Dynamic(() => composedPortraitScene);
        }

        private void Compose()
        {
            composedScene = Impeller.Scene.Group(ComposeAll());
            composedPortraitScene = Impeller.Scene.Group(ComposeAllPortrait());
        }

        private IEnumerable<Scene> ComposeAll()
        {
            // Each frame's update event advances the clock that FlashButton and the flash check
            // compare against.
            yield return Impeller.Scene.EventHandler((UpdateEvent evt) => { lastUpdateTime += (float)evt.Time; });

            yield return Sprites.UI.OrganismTile.Background.Scene.Translate(0, 0, 0.02f);
            yield return Sprites.UI.OrganismTile.DividerLine.Scene.MoveToRegion(RectRegion.Right, TitleBounds);

            yield return Theme.OrganismOverview(tileType).MoveToRegion(RectRegion.Center, TitleBounds).Translate( 0, 0, 0.1f );

            Impeller.Sprite extinctSprite;
            
            // Any language other than these three throws while this sequence is enumerated, which
            // stops the composition.
            switch(L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct;
                    break;
                case LocalizationLanguage.Spanish:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // An extinct organism shows only the extinct sprite in place of the "eats" and
            // description column.
            yield return (IsExtinct ? extinctSprite : Scene.Column(AlignHorizontally.Center, 0, BuildContents())).MoveToRegion(RectRegion.Center, ContentBounds);


            if (tileType.Ability.HasValue)
            {
                // An ability that needs more than one progress unit gets the charged button with
                // pips. An ability with one unit or fewer gets the simple button.
                if (tileType.AbilityProgressUnits > 1)
                    yield return Impeller.Scene.Group(BuildChargedAbilityButton(false)).MoveToRegion(RectRegion.Right, Sprites.UI.OrganismTile.Background.Scene.Bounds, 27);
                else
                    yield return Impeller.Scene.Group(BuildSimpleAbilityButton(false)).MoveToRegion(RectRegion.Right, Sprites.UI.OrganismTile.Background.Scene.Bounds, 27);
            }
            
        }

        private IEnumerable<Scene> ComposeAllPortrait()
        {
            Impeller.Sprite extinctSprite;
            
            switch(L.CurrentLanguage)
            {
                case LocalizationLanguage.English:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct;
                    break;
                case LocalizationLanguage.Spanish:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct_Spanish;
                    break;
                case LocalizationLanguage.Hindi:
                    extinctSprite = Sprites.UI.OrganismTile.Extinct_Hindi;
                    break;
                default:
                    throw new Exception("Unknown language.");
            }

            // The portrait tile is one group. The extinct sprite is drawn at half size and moved
            // to fit the smaller area, and the contents column is moved down below the title.
            yield return Scene.Group(
                Impeller.Scene.EventHandler((UpdateEvent evt) => { lastUpdateTime += (float)evt.Time; }),
                Sprites.UI.OrganismTile.BackgroundPortrait.Scene,
                Theme.OrganismOverview(tileType).MoveToRegion(RectRegion.Center, TitleBoundsPortrait),
                (IsExtinct ? extinctSprite.Scene.Scale(.5f).Translate(-50, -37, 0) : 
                Scene.Column(AlignHorizontally.Center, 0, BuildContentsPortrait())).Translate(65, 180, 0)
            );

            if (tileType.Ability.HasValue)
            {
                // The portrait button is placed against the top edge of the title area rather than
                // the right edge of the background.
                if (tileType.AbilityProgressUnits > 1)
                    yield return Impeller.Scene.Group(BuildChargedAbilityButton(true)).MoveToRegion(RectRegion.Top, TitleBoundsPortrait, 7).Translate(0, 0, -0.1f);
                else
                    yield return Impeller.Scene.Group(BuildSimpleAbilityButton(true)).MoveToRegion(RectRegion.Top, TitleBoundsPortrait, 7).Translate(0, 0, -0.1f);
            }
        }

        private IEnumerable<Scene> BuildContents()
        {
            if (tileType.EatsTiles)
                yield return Theme.OrganismEats(this, tileType);
            if (tileType.Description.HasValue)
                yield return Theme.Text(tileType.Description.Value, ContentBounds.Width - 6 * 4);
        }
        
        private IEnumerable<Scene> BuildContentsPortrait()
        {
            // The portrait layout leaves out the description text and shows only what the organism
            // eats.
            if (tileType.EatsTiles)
                yield return Theme.OrganismEatsPortrait(this, tileType);
        }

        private IEnumerable<Scene> BuildSimpleAbilityButton(bool portraitMode)
        {
            yield return portraitMode ? Sprites.UI.OrganismTile.SimpleButtonPortrait.Base : Sprites.UI.OrganismTile.SimpleButton.Base;

            // The new button is stored in a field so the dynamic scene below uses the instance
            // from the latest Compose. Each rebuild discards the previous button.
            if (portraitMode)
                buttonPortrait = new TouchButtonWidget( Sprites.UI.OrganismTile.SimpleButtonPortrait.Up, Sprites.UI.OrganismTile.SimpleButtonPortrait.Down, OnButtonPressed );
            else
                buttonLandscape = new TouchButtonWidget( Sprites.UI.OrganismTile.SimpleButton.Up, Sprites.UI.OrganismTile.SimpleButton.Down, OnButtonPressed );

            var textPosition = new Vector2(48, 48);
            var invertOffset = new Vector2(0, 2);

            // Portrait moves the text from (48,48) to (62,42). Portrait pressed text uses no
            // downward shift, while landscape pressed text moves 2 down.
            if(portraitMode)
            {
                textPosition += new Vector2(14, -6);
                invertOffset = new Vector2(0, 0);
            }

            // All four overlays are built once per Compose. The dynamic scene only chooses between
            // them on each draw.
            Impeller.Scene overlayNormal = Theme.TitleSmallWithShadow(tileType.AbilityName).MoveCenterTo(textPosition).Translate(0, 0, -.05f);
            Impeller.Scene overlayNormalInverted = Theme.TitleSmallWithShadowInverted(tileType.AbilityName).MoveCenterTo(textPosition + invertOffset);
            Impeller.Scene overlayCancel = Theme.TitleSmallWithShadow(L._("CANCEL")).MoveCenterTo(textPosition);
            Impeller.Scene overlayCancelInverted = Theme.TitleSmallWithShadowInverted(L._("CANCEL")).MoveCenterTo(textPosition + invertOffset);

            // On each draw this picks the cancel text while the ability is active, otherwise the
            // ability name. The inverted variant is used while the button is held down.
            yield return Impeller.Scene.Dynamic(() =>
            {
                TouchButtonWidget button = portraitMode ? buttonPortrait : buttonLandscape;
                Scene result = Scene.Group(
                    button.Scene,
                    isAbilityActive()
                        ? button.IsPressed ? overlayCancelInverted : overlayCancel
                        : button.IsPressed ? overlayNormalInverted : overlayNormal
                );
                // The button is greyed when no uses remain, unless the ability is active so that
                // it can still be cancelled.
                result = abilityUsesRemaining > 0 || isAbilityActive() ? result : result.WithColor(Color4.Gray);
                // The flash shows only after the start delay has passed, and only while the button
                // is neither pressed nor active.
                if (FlashButton && lastUpdateTime >= flashStartTime && !button.IsPressed && !isAbilityActive())
                {
                    // The phase is the time since the flash started modulo FlashSpeed, so the
                    // colour repeats every FlashSpeed. For example, with a FlashSpeed of 1, an
                    // elapsed 2.3 gives a phase of 0.3.
                    var flashColor = Utility.Interp(Color4.Black, PuzzleState.FlashColor, (lastUpdateTime - flashStartTime) % PuzzleState.FlashSpeed, InterpFuncs.SmoothCycle);
                    result = result.WithOverlayColor(flashColor);
                }
                return result;
            }).Translate(0, 0, -0.1f);
        }

        private IEnumerable<Scene> BuildChargedAbilityButton(bool portraitMode)
        {
            yield return portraitMode ? Sprites.UI.OrganismTile.ChargeButtonPortrait.Base : Sprites.UI.OrganismTile.ChargeButton.Base;

            // Portrait stacks the pips vertically from the top, and landscape lays them in a row
            // from the left. Their count is fixed at compose time.
            if (portraitMode)
                yield return Scene.Column(AlignHorizontally.Center, -1, Enumerable.Repeat(Sprites.UI.OrganismTile.ChargeButtonPortrait.Charge.Scene, abilityPartialProgress)).SetOrigin(RectRegion.Top, 0).Translate(105, 13, 0);
            else
                yield return Scene.Row(AlignVertically.Center, 1, Enumerable.Repeat(Sprites.UI.OrganismTile.ChargeButton.Charge.Scene, abilityPartialProgress)).SetOrigin(RectRegion.Left, 0).Translate(11, 89, 0);

            if (portraitMode)
                buttonPortrait = new TouchButtonWidget(Sprites.UI.OrganismTile.ChargeButtonPortrait.Up, Sprites.UI.OrganismTile.ChargeButtonPortrait.Down, OnButtonPressed );
            else
                buttonLandscape = new TouchButtonWidget(Sprites.UI.OrganismTile.ChargeButton.Up, Sprites.UI.OrganismTile.ChargeButton.Down, OnButtonPressed );

            var abilityNamePosition = new Vector2(45, 33);
            var abilityUsesPosition = new Vector2(45, 59);
            Vector2 cancelPosition = new Vector2(45, 44);

            var invertOffset = new Vector2(0, 2);

            // In portrait the name moves to (52,33), the count to (52,53) and the cancel text to
            // (52,42).
            if (portraitMode)
            {
                abilityNamePosition += new Vector2(7, 0);
                abilityUsesPosition += new Vector2(7, -6);
                cancelPosition += new Vector2(7, -2);
                invertOffset = new Vector2(0, 0);
            }

            // The "xN" text uses the uses count from the time of composing. This is why the
            // AbilityUsesRemaining setter recomposes.
            Impeller.Scene overlayNormal = Scene.Group(
                Theme.TitleSmallWithShadow(tileType.AbilityName).MoveCenterTo(abilityNamePosition),
                Theme.TitleSmallWithShadowEnglishInvariant($"x{abilityUsesRemaining}").MoveCenterTo(abilityUsesPosition)
            ).Translate(0, 0, -.05f);
                
            Scene overlayNormalInverted = Scene.Group(
                Theme.TitleSmallWithShadowInverted(tileType.AbilityName).MoveCenterTo(abilityNamePosition + invertOffset),
                Theme.TitleSmallWithShadowInvertedEnglishInvariant($"x{abilityUsesRemaining}").MoveCenterTo(abilityUsesPosition + invertOffset)
            );

            Scene overlayCancel = Theme.TitleSmallWithShadow(L._("CANCEL")).MoveCenterTo(cancelPosition);
            Scene overlayCancelInverted = Theme.TitleSmallWithShadowInverted(L._("CANCEL")).MoveCenterTo(cancelPosition + invertOffset);

            yield return Scene.Dynamic(() =>
            {
                TouchButtonWidget button = portraitMode ? buttonPortrait : buttonLandscape;
                Scene result = Scene.Group(
                    button.Scene,
                    isAbilityActive()
                        ? button.IsPressed ? overlayCancelInverted : overlayCancel
                        : button.IsPressed ? overlayNormalInverted : overlayNormal
                    );
                result = abilityUsesRemaining > 0 || isAbilityActive() ? result : result.WithColor(Color4.Gray);
                // These are the same flash and grey rules as the simple button, applied to the
                // charged button's overlays.
                if (FlashButton && lastUpdateTime >= flashStartTime && !button.IsPressed && !isAbilityActive())
                {
                    var flashColor = Utility.Interp(Color4.Black, PuzzleState.FlashColor, (lastUpdateTime - flashStartTime) % PuzzleState.FlashSpeed, InterpFuncs.SmoothCycle);
                    result = result.WithOverlayColor(flashColor);
                }
                return result;
            }).Translate(0, 0, -0.1f);
        }

        private void OnButtonPressed()
        {
            // Both layouts' buttons end here and report only which tile type was pressed.
            onAbilityActivate(tileType);
        }
    }
}

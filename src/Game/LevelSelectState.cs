/*
 * Shows one ecosystem's mission picker: a swipeable row of mission cards, a four-slot trophy case
 * and, after a trophy is earned, a reward card that flies in and must be tapped away. The
 * constructor works out unlock state, the reward message and the back button. BuildScene installs
 * a dynamic foreground that BuildScenes rebuilds from the current timers and flags. Update
 * advances the timers and turns flags set by the touch, back and swipe callbacks into a transition
 * to a mission or back to ecosystem selection. Level selection stays blocked until the reward card
 * has flown out.
 */
namespace Game
{
    using System;
    using System.Collections.Generic;
    using Impeller;
    using Impeller.Content;

    public class LevelSelectState : IProgramState
    {
        /// <summary>
        /// Plays once over 0.75 s, moving the reward card from a y offset of -752 to 0; BuildScenes
        /// reads only the Position of each sampled frame.
        /// </summary>
        static KeyFrameAnimationType<Transform2> TrophyUnlockFlyinAnimation = new KeyFrameAnimationType<Transform2>
        {
            RunCount = 1,
            InterpFunc = InterpFuncs.EaseInOut,
            AllFrames = new KeyFrames<Transform2>
            {
                { 0.0f, new Transform2(0, -752, new Degrees(0), 1.0f, 1.0f, 1.0f) },
                { 0.75f, new Transform2(0, 0, new Degrees(0), 1.0f, 1.0f, 1.0f) },
            },
        };
        /// <summary>
        /// Mirror of the fly-in. Its 0.75 s length is the same threshold the touch handler,
        /// BuildScenes and Update compare the timers against.
        /// </summary>
        static KeyFrameAnimationType<Transform2> TrophyUnlockFlyoutAnimation = new KeyFrameAnimationType<Transform2>
        {
            RunCount = 1,
            InterpFunc = InterpFuncs.EaseInOut,
            AllFrames = new KeyFrames<Transform2>
            {
                { 0.0f, new Transform2(0, 0, new Degrees(0), 1.0f, 1.0f, 1.0f) },
                { 0.75f, new Transform2(0, -752, new Degrees(0), 1.0f, 1.0f, 1.0f) },
            },
        };

        /// <summary>
        /// These instances are sampled with GetAt at the timer values rather than started or
        /// stopped.
        /// </summary>
        readonly IAnimatable<Transform2> trophyUnlockFlyinAnimation = TrophyUnlockFlyinAnimation.Create();
        readonly IAnimatable<Transform2> trophyUnlockFlyoutAnimation = TrophyUnlockFlyoutAnimation.Create();

        /// <summary>
        /// Indexed by trophy slot; slot i shows its message while mission i+2 is incomplete.
        /// </summary>
        static readonly LocString[] TrophyUnlockMessages = new[]
        {
            L._("FINISH THE TUTORIALS"),
            L._("COMPLETE ECOSYSTEM"),
            L._("COMPLETE CHALLENGE #1"),
            L._("COMPLETE CHALLENGE #2")
        };

        readonly Scene[] buttonScenes;
        readonly EcosystemType ecosystem;
        readonly Scene backButton;
        /// <summary>
        /// Seconds the reward card has been flying in; Update advances it only until the flyout
        /// starts.
        /// </summary>
        double trophyFlyinTimer;
        /// <summary>
        /// Nothing until a touch after the fly-in ends, then seconds since the flyout began. The
        /// constructor sets 10 to skip the card: past 0.75 s the card sits at -752 and the overlay
        /// alpha is 0.
        /// </summary>
        Maybe<double> trophyFlyoutTimer = Maybe.Nothing;
        bool returnToEcosystemSelect;
        SceneSwiper levelSwiper;
        /// <summary>
        /// While true, swiper selections are ignored; cleared once the flyout passes 0.75 s or when
        /// the card is skipped.
        /// </summary>
        bool blockLevelSelection;
        /// <summary>
        /// Set by TryToSelectLevel and acted on in the next Update.
        /// </summary>
        Maybe<MissionType> missionToLaunch = Maybe.Nothing;
        /// <summary>
        /// Base depth step; layers sit at half, one, two or three times it so they get distinct
        /// depths.
        /// </summary>
        float zValue = -0.1f;
        string trophyRewardText = string.Empty;

        public LevelSelectState(EcosystemType ecosystem, bool playTrophyUnlockAnimation, MissionType previousMission = null)
        {
            UnityEngine.Debug.Log("ecosystem: " + ecosystem.Name);
            this.ecosystem = ecosystem;

            this.blockLevelSelection = true;
            var trophiesEarned = PersistenceManager.GetAllTrophiesEarned();
            // In the other branch trophiesEarned is at most Desert's requirement, so Desert is
            // always a valid fallback for the search below.
            if (!playTrophyUnlockAnimation || trophiesEarned > EcosystemTypes.Desert.TrophiesNeeded)
            {
                this.trophyFlyoutTimer = 10d;
                this.blockLevelSelection = false;
            }
            else
            {
                var nextEcosystemToBeUnlocked = EcosystemTypes.Desert;
                // Finds the ecosystem with the smallest requirement that is at least
                // trophiesEarned. For instance, with requirements 2, 4 and 8 for Desert and 3
                // trophies earned, 4 wins and 2 is skipped as already reached.
                for (int i = 0; i < EcosystemTypes.All.Length; i++)
                {
                    if (EcosystemTypes.All[i].TrophiesNeeded >= trophiesEarned &&EcosystemTypes.All[i].TrophiesNeeded < nextEcosystemToBeUnlocked.TrophiesNeeded)
                    {
                        nextEcosystemToBeUnlocked = EcosystemTypes.All[i];
                    }
                }

                // Equal means this trophy just unlocked it; a gap of 1 takes the singular wording
                // and any larger gap the plural.
                if (trophiesEarned == nextEcosystemToBeUnlocked.TrophiesNeeded)
                {
                    this.trophyRewardText = string.Format(L._("You just earned a trophy and unlocked the {0} ecosystem!"), nextEcosystemToBeUnlocked.Name);
                }
                else if ((nextEcosystemToBeUnlocked.TrophiesNeeded - trophiesEarned) == 1)
                {
                    this.trophyRewardText = string.Format(L._("You just earned a trophy! Earn {0} more trophy to unlock the {1} ecosystem!"), nextEcosystemToBeUnlocked.TrophiesNeeded - trophiesEarned, nextEcosystemToBeUnlocked.Name);
                }
                else
                {
                    this.trophyRewardText = string.Format(L._("You just earned a trophy! Earn {0} more trophies to unlock the {1} ecosystem!"), nextEcosystemToBeUnlocked.TrophiesNeeded - trophiesEarned, nextEcosystemToBeUnlocked.Name);
                }
            }

            var levelUnlock = true;
            // The array follows Missions.Length, but the loop reads indexes 0 to 5, so an
            // ecosystem needs at least six missions.
            this.buttonScenes = new Scene[ecosystem.Missions.Length];
            for (int i = 0; i < 6; ++i)
            {
                var isBeaten = PersistenceManager.IsLevelComplete(ecosystem.Missions[i]);
                this.buttonScenes[i] = this.BuildMissionScene(ecosystem.Missions[i], levelUnlock, isBeaten, GameGlobal.IsMissionNew(ecosystem.Missions[i], levelUnlock));
                // The next mission unlocks once this one is beaten. After index 4 the flag also
                // carries over if mission 4 was itself unlocked, so missions 4 and 5 open together
                // once mission 3 is beaten.
                levelUnlock = isBeaten || (i == (4) && levelUnlock);
            }
            // Card order equals mission order, so the swiper's rotation doubles as the mission
            // index used by TryToSelectLevel.
            this.levelSwiper = new SceneSwiper(this.buttonScenes, () => this.TryToSelectLevel());
            if (previousMission != null)
            {
				// Reopens on the mission just left; a mission not in this ecosystem keeps the
				// default rotation.
				if (ecosystem.Missions.IndexOf(previousMission).HasValue)
				{
                    this.levelSwiper.SetRotation(ecosystem.Missions.IndexOf(previousMission).Value);
				}
            }

            this.backButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.BackUp, Sprites.UI.BackButton.BackDown, Sprites.UI.BackButton.BackUp, Sprites.UI.BackButton.BackDown, () => this.returnToEcosystemSelect = true).Scene;

            // Swaps in the back button sprites for the current language; a language with no case
            // throws, so construction fails.
            switch (L.CurrentLanguage)
            {
                default:
                    throw new Exception("Unknown language.");
                case LocalizationLanguage.English:
                    this.backButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.BackUp, Sprites.UI.BackButton.BackDown, Sprites.UI.BackButton.BackUp, Sprites.UI.BackButton.BackDown, () => this.returnToEcosystemSelect = true).Scene;
                    break;
                case LocalizationLanguage.Spanish:
                    this.backButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.BackUp_Spanish, Sprites.UI.BackButton.BackDown_Spanish, Sprites.UI.BackButton.BackUp_Spanish, Sprites.UI.BackButton.BackDown_Spanish, () => this.returnToEcosystemSelect = true).Scene;
                    break;
                case LocalizationLanguage.Hindi:
                    this.backButton = new TouchButtonWidget(Sprites.UI.BackButton.Base, Sprites.UI.BackButton.BackUp_Hindi, Sprites.UI.BackButton.BackDown_Hindi, Sprites.UI.BackButton.BackUp_Hindi, Sprites.UI.BackButton.BackDown_Hindi, () => this.returnToEcosystemSelect = true).Scene;
                    break;
            }

            MusicManager.PlayThemeMusic = true;
        }

        #region internal implementation
        public Scene Foreground { get; private set; }
        #endregion

        // MARK: - State

        void TryToSelectLevel()
        {
            if (this.blockLevelSelection) { return; }
            // Rotation r launches when it is the first card, when mission r-1 is complete, or, for
            // r = 5, when mission 3 is complete, matching the unlock chain in the constructor.
            // Taps on locked cards do nothing.
            if ((this.levelSwiper.GetRotation() == 0) 
                || PersistenceManager.IsLevelComplete(this.ecosystem.Missions[this.levelSwiper.GetRotation() - 1]) 
                || ((this.levelSwiper.GetRotation() == 5) && (PersistenceManager.IsLevelComplete(this.ecosystem.Missions[3])))
                )
            {
                this.missionToLaunch = this.ecosystem.Missions[this.levelSwiper.GetRotation()];
            }
        }

        /// <summary>
        /// Builds one card: frame, preview and uppercase title, centered, then one overlay. An
        /// unlocked card shows the New badge (English sprite for English, the Spanish one for every
        /// other language) in preference to the check mark. A locked card gets a 236-square, 80%
        /// black panel with an unlock hint.
        /// </summary>
        Scene BuildMissionScene(MissionType missionType, bool levelUnlocked, bool levelBeaten, bool levelNew)
        {
            var missionTitle = Scene.Text(missionType.Name.ToUpper(), L.GetFont(FontType.TitleHandwritten), TextSettings.None, 1024);

            var scene = Scene.Group(
                Sprites.Menus.Level,
                missionType.Preview.Translate(146, 167, this.zValue / 2),
                missionTitle.Scale(0.5f).WithColor(Color4.Black).WithAlpha(0.9f).Center().Translate(146, 288, this.zValue + this.zValue));

            scene = scene.Center();

            if (levelUnlocked)
            {
                if (levelNew)
                {
                    Scene theNewSymbol = L.CurrentLanguage == LocalizationLanguage.English? Sprites.Menus.New.Scene :
                                                                                            Sprites.Menus.New_Spanish.Scene;
                    return scene.Add(theNewSymbol.Scale(0.5f).Translate(-180, -225, this.zValue));
                }
                else if (levelBeaten)
                {
                    return scene.Add(Sprites.Menus.Check_Mark.Scene.Scale(0.5f).Translate(50, -10, -0.01f));
                }
                else // not new, not beaten.  Plain old level.
                {
                    return scene;
                }
            }

            var level_needed_text = Scene.Text(L._("CONTINUE PLAYING TO UNLOCK"), L.GetFont(FontType.TitleHandwrittenSmall), TextSettings.AlignCenter, 300).WithColor(Color4.FromRgbHex(0xFFFFFF)).Scale(0.65f).Center().Translate(0, 0, this.zValue);
            var unlock_reqts = Scene.RectangleFilled(236, 236, Color4.Black.WithAlpha(0.8f)).AddAtCenter(level_needed_text).Translate(-117, -143, this.zValue);

            return scene.Add(unlock_reqts);
        }

        // MARK: - Rendering

        Scene IProgramState.BuildScene(Impeller.InputMethod inputMethod, LogicalResolution resolution)
        {
            var xform = new Vector3((-Resolutions.GetHalfOffset(resolution) + Resolutions.HalfMinOffset(resolution)).X, (-Resolutions.GetHalfOffset(resolution) + Resolutions.HalfMinOffset(resolution)).Y, 0);
            var halfMinOffset = new Vector3(Resolutions.HalfMinOffset(resolution).X, Resolutions.HalfMinOffset(resolution).Y, this.zValue);

            float backgroundImageTopLeftIAdjust = 0;
            float backgroundImageTopLeftJAdjust = 0;
            if (resolution.IsPortrait)
            {
                // Centers an oversized background by shifting it back by half its excess over
                // 1150x960 in portrait or 1992x960 in landscape; a 2048-wide landscape image moves
                // by -28 in x.
                backgroundImageTopLeftJAdjust = ((ecosystem.PortraitBackground.Bounds.Height - 960) / 2);
                backgroundImageTopLeftIAdjust = ((ecosystem.PortraitBackground.Bounds.Width - 1150) / 2);
            }
            else
            {
                backgroundImageTopLeftIAdjust = (ecosystem.Background.Bounds.Width - 1992) / 2;
                backgroundImageTopLeftJAdjust = ((ecosystem.Background.Bounds.Height - 960) / 2);
            }

            // The foreground is dynamic, so BuildScenes is evaluated again with the current timers
            // while the background stays fixed.
            var scene = Scene.Group(
                Scene.EventHandler((BackPressedEvent e) =>
                {
                    this.returnToEcosystemSelect = true;
                }),
                Scene.EventHandler((TouchDownEvent e) =>
                {
                    // A touch starts the flyout only after the 0.75 s fly-in has finished, and
                    // only once; from then on Update advances the flyout timer instead of the
                    // fly-in one.
                    if (this.trophyFlyinTimer >= 0.75 && !this.trophyFlyoutTimer.HasValue)
                    {
                        this.trophyFlyoutTimer = 0d;
                        Sounds.MenuShuffle.Play();
                    }
                }),
            (resolution.IsPortrait ? ecosystem.PortraitBackground : ecosystem.Background).Translate(xform + new Vector3(-backgroundImageTopLeftIAdjust, -backgroundImageTopLeftJAdjust, 0)),
            this.Foreground = Scene.Dynamic(() => Scene.Group(this.BuildScenes(resolution))).Translate(halfMinOffset));

            return scene.ScaleAbout(new Vector2(UnityBehavior.width, UnityBehavior.height), new Vector2(resolution.Size.I / 2, resolution.Size.J / 2));
        }

        IEnumerable<Scene> BuildScenes(LogicalResolution resolution)
        {
            // The Tegra3 layout drops the back button (the back event still works) and uses its
            // own vertical offsets for the trophy case and swiper.
            if (resolution != Resolutions.Tegra3)
            {
                yield return this.backButton.MoveBottomLeftTo(resolution.Bounds.BottomLeft + new Vector2(20, -20) - Resolutions.HalfMinOffset(resolution));
            }

            if (resolution == Resolutions.Tegra3)
            {
                yield return Scene.Group(this.BuildTrophyScene(resolution)).Scale(0.7f).MoveCenterTo(resolution.Bounds.Center + new Vector2(0, -248));
            }
            else
            {
                yield return Scene.Group(this.BuildTrophyScene(resolution)).Scale(0.7f).MoveCenterTo(resolution.Bounds.Center + new Vector2(0, -340));
            }

            if (resolution == Resolutions.Tegra3)
            {
                yield return Scene.Group(this.levelSwiper.BuildScenes(resolution)).Translate(new Vector2(0, 122));
            }
            else
            {
                yield return Scene.Group(this.levelSwiper.BuildScenes(resolution)).Translate(new Vector2(0, 50));
            }

            var textScene = Scene.Text(this.trophyRewardText, L.GetFont(FontType.GraphLarge), TextSettings.AlignCenter, 720).Scale(0.5f).WithColor(Color4.Black).WithAlpha(0.9f).Translate(0, 0, this.zValue + this.zValue + this.zValue);
            // The overlay and reward card are left out once returning to ecosystem selection.
            // Otherwise they are always drawn, though after a skip or a finished flyout the card
            // is off-screen and the overlay clear.
            if (!this.returnToEcosystemSelect)
            {
                if (this.trophyFlyoutTimer.HasValue)
                {
                    // Alpha falls linearly from 204 to 0 over 0.75 s: at t = 0.375 it is 204.8 -
                    // 102.4, giving 102, and Math.Min holds it at 0 afterwards.
                    yield return Scene.RectangleFilled(new Rectangle(-Resolutions.HalfMinOffset(resolution), new Vector2(resolution.Size.I, resolution.Size.J)), new Color4(0, 0, 0, (byte)(204.8 - 256 * Math.Min(0.8, 0.8 * this.trophyFlyoutTimer.Value / 0.75)))).Translate(0, 0, this.zValue * 2);
                    yield return Sprites.UI.Facts.FactCard.Scene.Scale(1.2f).AddAtCenter(textScene).Center().Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0).Translate(-Resolutions.HalfMinOffset(resolution)).Translate(this.trophyUnlockFlyoutAnimation.GetAt((float)this.trophyFlyoutTimer.Value).Position).Translate(0, 0, this.zValue * 3);
                }
                else
                {
                    // Alpha rises from 0 to 204 (80% of 256) over 0.75 s and stays there until the
                    // flyout begins.
                    yield return Scene.RectangleFilled(new Rectangle(-Resolutions.HalfMinOffset(resolution), new Vector2(resolution.Size.I, resolution.Size.J)), new Color4(0, 0, 0, (byte)(256 * Math.Min(0.8, 0.8 * this.trophyFlyinTimer / 0.75)))).Translate(0, 0, this.zValue * 2);
                    yield return Sprites.UI.Facts.FactCard.Scene.Scale(1.2f).AddAtCenter(textScene).Center().Translate(resolution.Size.I / 2, resolution.Size.J / 2, 0).Translate(-Resolutions.HalfMinOffset(resolution)).Translate(this.trophyUnlockFlyinAnimation.GetAt((float)this.trophyFlyinTimer).Position).Translate(0, 0, this.zValue * 3);
                }
            }
        }

        /// <summary>
        /// Four slots 193 units apart. Slot i counts as earned when mission i+2 is complete and
        /// then shows the ecosystem's trophy image with its name; otherwise it shows the matching
        /// unlock message.
        /// </summary>
        IEnumerable<Scene> BuildTrophyScene(LogicalResolution resolution)
        {
            yield return Sprites.Menus.TrophyCase.Scene;
            yield return Scene.Text(string.Format("{0}: {1}", L._("TROPHY CASE"), this.ecosystem.Name.ToUpper()), L.GetFont(FontType.TitleHandwritten), TextSettings.AlignCenter, 2048).Scale(0.5f).WithColor(Color4.Black).WithAlpha(0.9f).Center().Translate(425, 298, this.zValue);
            for (int i = 0; i < 4; ++i)
            {
                yield return Sprites.Menus.Trophies.Shadow.Scene.Translate(25 + (193 * i), 24, this.zValue);

                if (PersistenceManager.IsLevelComplete(this.ecosystem.Missions[i + 2]))
                {
                    // Trophies holds image and name pairs, cast here to their concrete types.
                    var trophyText = (string)this.ecosystem.Trophies[i].Item2;
                    Scene trophyTextScene = Scene.Empty;
                    // Lays out the name one character at a time, each placed at the right edge of
                    // the text so far and raised 0.6 per step toward the middle to form an arc; a
                    // six-letter name gets offsets 0, 0.6, 1.2, 1.2, 0.6, 0.
                    for (int j = 0; j < trophyText.Length; j++)
                    {
                        if (j < (trophyText.Length / 2)) {
                            trophyTextScene = trophyTextScene.Add(Scene.Text(trophyText.Substring(j, 1), L.GetFont(FontType.TitleHandwrittenTiny), TextSettings.None, 1024).MoveTopLeftTo(trophyTextScene.Bounds.TopRight).Translate(0, j * 0.6f, this.zValue));
                        }
                        else {
                            trophyTextScene = trophyTextScene.Add(Scene.Text(trophyText.Substring(j, 1), L.GetFont(FontType.TitleHandwrittenTiny), TextSettings.None, 1024).MoveTopLeftTo(trophyTextScene.Bounds.TopRight).Translate(0, (trophyText.Length - j -1) * 0.6f, this.zValue));
                        }
                    }
                    var trophyScene = Scene.Group(
                        (Scene)this.ecosystem.Trophies[i].Item1,
                        trophyTextScene.WithColor(Color4.Black).WithAlpha(0.8f).Scale(0.8f).Center().Translate(110, 206, this.zValue));
                    yield return trophyScene.Translate(25 + (193 * i), 24, this.zValue);
                }
                else
                {
                    yield return Scene.Text(TrophyUnlockMessages[i], L.GetFont(FontType.TitleHandwrittenSmall), TextSettings.AlignCenter, 270).WithColor(Color4.FromRgbHex(0xEBCF9F)).WithAlpha(0.9f).Scale(0.6f).Center().Translate(140 + (193 * i), 180, this.zValue + this.zValue);
                }
            }
        }

        ProgramStateCommand IProgramState.Update(double elapsedTime)
        {
            // Only one timer moves per frame: the fly-in timer until a touch starts the flyout,
            // then the flyout timer, which unblocks selection once it passes 0.75 s.
            if (this.trophyFlyoutTimer.HasValue)
            {
                this.trophyFlyoutTimer = this.trophyFlyoutTimer.Value + elapsedTime;
                if (this.trophyFlyoutTimer.Value > 0.75)
                {
                    this.blockLevelSelection = false;
                }
            }
            else
            {
                this.trophyFlyinTimer += elapsedTime;
            }

            // A mission launch is checked before the back flag, so it wins if both are set in one
            // frame; the swiper is updated only when no transition is returned.
            if (this.missionToLaunch.HasValue)
            {
                GameGlobal.OpenMission(this.missionToLaunch.Value);

                var gameState = new PuzzleState(this.missionToLaunch.Value);
                return ProgramStateCommand.TransitionTo(gameState, new LevelTransition(this, gameState, intoMission: true));
            }
            if (this.returnToEcosystemSelect)
            {
                // Ecosystem selection opens without its intro animations and receives this
                // ecosystem as previousEcosystem.
                return ProgramStateCommand.TransitionTo(new EcosystemSelectState(useAnimations: false, previousEcosystem: this.ecosystem), new ExitTransition(Direction.Down, 0.5f));
            }
            this.levelSwiper.Update(elapsedTime);
            return ProgramStateCommand.Continue();
        }
    }
}

/*
 * Builds and drives the ecosystem-picker menu, a swipeable row of photo cards, one per entry in
 * EcosystemTypes.All, plus a language toggle button. The constructor decides which cards are
 * unlocked and records that choice in ecosystemLookup, so the card visuals and the later tap check
 * agree. Taps on the swiper call TryToSelectEcosystem, and the language button calls
 * ChangeLanguageTo; both only set fields. The next Update call reads those fields and returns the
 * transition, either into the chosen ecosystem's level select or into a freshly built copy of this
 * state.
 */
using System;
using System.Collections.Generic;
using Impeller;
using UnityEngine;
namespace Game
{

	public class EcosystemSelectState : IProgramState
	{
		private readonly Scene[] buttonScenes;
		/// <summary>
		/// Set by TryToSelectEcosystem and acted on at the start of the next Update, so the
		/// transition happens outside the swiper's callback.
		/// </summary>
		private Maybe<EcosystemType> ecosystemToLaunch = Maybe.Nothing;
		private double animationTimer;
		private string termsOfUseURL = "http://www.studio.example/terms";
		private bool reloadState;
		private bool hasPurchased;
		/// <summary>
		/// Base depth step; card layers, the background, the swiper group and the language button
		/// are placed at small multiples of it.
		/// </summary>
		private float zValue = -0.1f;
		/// <summary>
		/// Unlock state per ecosystem, filled once in the constructor; TryToSelectEcosystem trusts
		/// it rather than recomputing trophy counts.
		/// </summary>
		private Dictionary<EcosystemType, bool> ecosystemLookup;
		private SceneSwiper ecosystemSwiper;
		public EcosystemSelectState(bool useAnimations, EcosystemType previousEcosystem = null)
		{
			ecosystemLookup = new Dictionary<EcosystemType, bool>();
			GameGlobal.LoadUnlockStatus();

			if (!useAnimations)
			{
				animationTimer = 10;
			}
			buttonScenes = new Scene[EcosystemTypes.All.Length];
			hasPurchased = true;

			if (AmplifyStartupFlow.Instance.isForestClearingComplete)
			{
				AmplifyStartupFlow.Instance.isForestClearingComplete = false;
			}

			var i = 0;
			while (i < EcosystemTypes.All.Length)
			{
				// The first ecosystem is always unlocked; the others need the lifetime trophy
				// total to reach their TrophiesNeeded. For example, 5 trophies earned against a
				// need of 6 leaves the card locked.
				var unlockFreeEcosystem = i == 0 || (hasPurchased && PersistenceManager.GetAllTrophiesEarned() >= EcosystemTypes.All[i].TrophiesNeeded);
				var ecosystem = EcosystemTypes.All[i];
				this.buttonScenes[i] = BuildEcosystemButton(ecosystem, unlockFreeEcosystem, GameGlobal.IsEcosystemNew(ecosystem, unlockFreeEcosystem));
				this.ecosystemLookup[ecosystem] = unlockFreeEcosystem;
				i = i + 1;
			}
			this.ecosystemSwiper = new SceneSwiper(buttonScenes, TryToSelectEcosystem);
			// Restores the swiper to the card the player had before a reload; an ecosystem not
			// found in EcosystemTypes.All leaves the swiper at its default rotation.
			if (previousEcosystem != null)
			{
				if(Utility.IndexOf(EcosystemTypes.All, previousEcosystem).HasValue){
					this.ecosystemSwiper.SetRotation(Utility.IndexOf(EcosystemTypes.All, previousEcosystem).Value);
				}
			}

			MusicManager.PlayThemeMusic = true;
		}

		~EcosystemSelectState(){
		}

		/// <summary>
		/// Returns either an unlocked card with trophy icons and an optional new badge, or a
		/// darkened locked card with an unlock hint. Both are wrapped in a ButtonWidget with an
		/// empty onSelect, since selection is handled by the swiper's callback.
		/// </summary>
		Scene BuildEcosystemButton(EcosystemType ecosystem, bool unlocked, bool isEcosystemNew)
		{
			Scene nameLabel = Scene.
				Text(ecosystem.Name.ToUpper(), L.GetFont(FontType.TitleHandwrittenSmall), TextSettings.None, 1024).
				WithColor(Color4.FromRgbHex(0x171512)).
				Scale(0.5f).
				Center().
				Translate(new Vector3(158f, 295f, this.zValue / 2f));

			if (unlocked)
			{
				Scene card = ecosystem.PolaroidScene.Add(nameLabel);

				// Draws four trophy icons for missions 2 through 5, so every ecosystem must have
				// at least six missions. The icons step 30 units apart, at x = 150, 180, 210 and
				// 240.
				for (int i = 0; i < 4; i++)
				{
					Scene scene = (Scene)(PersistenceManager.IsLevelComplete(ecosystem.Missions[i + 2]) ? Sprites.Menus.TrophyIcons.TrophyFull : Sprites.Menus.TrophyIcons.TrophyEmpty);
					card = card.Add(scene.Scale(0.5f).Translate(150 + 30*i, 230f, this.zValue));
				}

				card = card.Center();

				if (isEcosystemNew)
				{
					// Only English gets the English badge; every other language, Hindi included,
					// shows the Spanish one.
					Scene newBadge = L.CurrentLanguage == LocalizationLanguage.English ? (Scene)Sprites.Menus.New : (Scene)Sprites.Menus.New_Spanish;
					card = card.Add(newBadge.Scale(0.5f).Translate(-180f, -225f, this.zValue));
				}

				ButtonWidget widget =
					new ButtonWidget(normal: card, highlighted: card, onSelect: delegate { });

				return widget.Scene;
			}
			Scene end3 = Scene.
				Text(L._("AVAILABLE IN FULL GAME"), L.GetFont(FontType.TitleHandwrittenSmall), TextSettings.AlignCenter, 300).
				WithColor(Color4.FromRgbHex(0xffffff)).
				Scale(0.65f).
				Center().
				Translate(new Vector3(162, 152f, this.zValue + this.zValue));

			if (hasPurchased)
			{
				// Picks the singular text only when exactly one trophy is missing. With a need of
				// 6 and 5 earned this gives the singular phrase with 1; with 3 earned it gives the
				// plural phrase with 3.
				var alert = ecosystem.TrophiesNeeded - PersistenceManager.GetAllTrophiesEarned() == 1
					? L._("UNLOCKS WITH {0} MORE TROPHY")
						: L._("UNLOCKS WITH {0} MORE TROPHIES");
				end3 = Scene.
							   Text(String.Format(alert, ecosystem.TrophiesNeeded - PersistenceManager.GetAllTrophiesEarned()), L.GetFont(FontType.TitleHandwrittenSmall), TextSettings.AlignCenter, 300).
							   WithColor(Color4.FromRgbHex(0xffffff)).
							   Scale(0.6f).
							   Center().
							   Translate(new Vector3(162, 152f, this.zValue + this.zValue));
			}

			// The semi-opaque overlay is added after the hint text, at half the depth step, while
			// the text sits at twice the step.
			Scene darkOverlay = Scene.RectangleFilled(236f, 236f, Color4.Black.WithAlpha(0.8f)).Center().Translate(160f, 150f, this.zValue / 2f);
			Scene lockedCard = ecosystem.PolaroidScene.Add(nameLabel).Add(end3).Add(darkOverlay).Center();
			ButtonWidget widget2 =
				new ButtonWidget(normal: lockedCard, highlighted: lockedCard, onSelect: delegate { });

			return widget2.Scene;
		}

		Scene IProgramState.BuildScene(InputMethod inputMethod, LogicalResolution resolution)
		{
			// Spanish assigns the Spanish button. Every other language assigns the English one,
			// so the scene below always has a button.
			TouchButtonWidget langButton = null;
			
			if (L.CurrentLanguage != LocalizationLanguage.Spanish){
				langButton = new TouchButtonWidget(
				backGround: (Scene)Sprites.UI.BackButton.Base,
				normal: (Scene)Sprites.UI.BackButton.EnglishDown,
				highlighted: (Scene)Sprites.UI.BackButton.EnglishDown,
				pressedDown: (Scene)Sprites.UI.BackButton.EnglishUp,
				pressedUp: (Scene)Sprites.UI.BackButton.EnglishDown,
				onTouchTap: delegate
				{
					ChangeLanguageTo(LocalizationLanguage.Spanish);
				}
				);
			}else if (L.CurrentLanguage == LocalizationLanguage.Spanish){
				langButton = new TouchButtonWidget(
				backGround: (Scene)Sprites.UI.BackButton.Base,
				normal: (Scene)Sprites.UI.BackButton.SpanishDown,
				highlighted: (Scene)Sprites.UI.BackButton.SpanishDown,
				pressedDown: (Scene)Sprites.UI.BackButton.SpanishUp,
				pressedUp: (Scene)Sprites.UI.BackButton.SpanishDown,
				onTouchTap: delegate
				{
					ChangeLanguageTo(LocalizationLanguage.English);
				}
				);
			}





			// In portrait the language button sits at the bottom-left corner. In landscape it sits
			// at the top-right, and the whole group is shifted by HalfMinOffset, which the
			// button's own offset cancels out.
			if (resolution.IsPortrait)
			{
				return
					Scene.Group(
						Scene.EventHandler<BackPressedEvent>(e => CanvasUI.CanvasUIController.instance.activateExitPanel()),
						Scene.Dynamic(() => Scene.Group(this.BuildScenes(resolution))),
						langButton.Scene.
							MoveBottomLeftTo(resolution.Bounds.BottomLeft + new Vector2(20f, -20f) - Resolutions.HalfMinOffset(resolution)).
							Scale(width: UnityBehavior.width, height: UnityBehavior.height, maintainAspect: true).
							Translate(0f, 0f, z: -this.zValue * 2f)
					);
			}
			return
					Scene.Group(
						Scene.EventHandler<BackPressedEvent>(e => CanvasUI.CanvasUIController.instance.activateExitPanel()),
						Scene.Dynamic(() => Scene.Group(this.BuildScenes(resolution))),
						langButton.Scene.
							MoveTopRightTo(resolution.Bounds.TopRight + new Vector2(-20f, 20f) - Resolutions.HalfMinOffset(resolution)).
							Translate(0f, 0f, z: this.zValue).
							Scale(width: UnityBehavior.width, height: UnityBehavior.height, maintainAspect: true).
							Translate(0f, 0f, z: -this.zValue * 2f)
					).Translate(Resolutions.HalfMinOffset(resolution));
		}

		/// <summary>
		/// Yields the background first and the swiper group second, so the cards are layered over
		/// the background.
		/// </summary>
		private IEnumerable<Scene> BuildScenes(LogicalResolution resolution)
		{
			Scene background;

			if (resolution.IsPortrait)
			{
				// Centres an oversized background on the 540 by 960 portrait layout by shifting it
				// half the excess. For example, a 640-wide sprite moves 50 units left.
				float newXValue = (Sprites.Menus.BackgroundPortrait.Scene.Bounds.Width - 540)/2;
				float newYValue = (Sprites.Menus.BackgroundPortrait.Scene.Bounds.Height - 960)/2;
				background = Sprites.Menus.BackgroundPortrait.Scene.Translate(-newXValue,-newYValue,0).Scale(width: UnityBehavior.width, height: UnityBehavior.height, maintainAspect: true).Translate(0f, 0f, z: -this.zValue * 4f);
				yield return background;
			}else{
				float newXValue = (Sprites.Menus.BackgroundLandscape.Scene.Bounds.Width - 1280)/2;
				float newYValue = (Sprites.Menus.BackgroundLandscape.Scene.Bounds.Height - 960)/2;
				background = Sprites.Menus.BackgroundLandscape.Scene.Translate(0f, -104f, 0).Translate(-newXValue,-newYValue,0).Scale(width: UnityBehavior.width, height: UnityBehavior.height, maintainAspect: true).Translate(0f, 0f, z: -this.zValue * 4f);
				yield return background;
			}

			// Because this is an iterator, an unsupported language throws only after the
			// background has been yielded.
			switch(L.CurrentLanguage){
				case LocalizationLanguage.English:
					AmplifyStartupFlow.Language = "english";
					break;
				case LocalizationLanguage.Spanish:
					AmplifyStartupFlow.Language = "spanish";
					break;
				case LocalizationLanguage.Hindi:
					AmplifyStartupFlow.Language = "hindi";
					break;
				default:
					throw new System.Exception("Unknown language.");
			}

			Scene selectionScenes = Scene.Group(this.ecosystemSwiper.BuildScenes(resolution))
										 .Translate(new Vector3(0f, 50f, -this.zValue * 3f))
										 .Scale(width: UnityBehavior.width, height: UnityBehavior.height, maintainAspect: false);

			yield return selectionScenes;
		}

		/// <summary>
		/// Launching takes priority over reloading. The swiper only advances on frames where
		/// neither transition is returned.
		/// </summary>
		ProgramStateCommand IProgramState.Update(double elapsedTime)
		{
			this.animationTimer += elapsedTime;
			if (this.ecosystemToLaunch.HasValue)
			{
				GameGlobal.OpenEcosystem(this.ecosystemToLaunch.Value);
				UnityEngine.Debug.Log("this.ecosystemToLaunch.HasValue:" + this.ecosystemToLaunch.Value.Name);
				return ProgramStateCommand.TransitionTo(new LevelSelectState(ecosystemToLaunch.Value, false, null),
					new EnterTransition(Direction.Down, 0.5f));
			}
			if (this.reloadState)
			{
				// Rebuilds the whole state so every card's text is regenerated in the new
				// language. Animations are off, and the current swiper position is carried over.
				return ProgramStateCommand.TransitionTo(new EcosystemSelectState(false, EcosystemTypes.All[this.ecosystemSwiper.GetRotation()]));
			}
			this.ecosystemSwiper.Update(elapsedTime);
			return ProgramStateCommand.Continue();
		}

		void ShowTermsOfUse()
		{
			Application.OpenURL (this.termsOfUseURL);
		}

		void ShowPrivacyPolicy()
		{
			Application.OpenURL (this.termsOfUseURL);
		}

		void ChangeLanguageTo(LocalizationLanguage language)
		{
			L.CurrentLanguage = language;
			// Only flags the reload; the actual rebuild happens in the next Update.
			this.reloadState = true;
		}

		void TryToSelectEcosystem()
		{
			var ecosystemType = EcosystemTypes.All[this.ecosystemSwiper.GetRotation()];
			// GetOrAdd with false treats any ecosystem missing from the lookup as locked.
			var flag = this.ecosystemLookup.GetOrAdd(ecosystemType, false);
			if (flag)
			{
				UnityEngine.Debug.Log("Press unlocked");
				if (this.hasPurchased)
				{

					this.ecosystemToLaunch = ecosystemType;
				}
				else if (ecosystemType == EcosystemTypes.ForestClearing)
				{
					this.ecosystemToLaunch = ecosystemType;
				}
			}
			else
			{
				UnityEngine.Debug.Log("Press locked");
			}
		}
	}
}

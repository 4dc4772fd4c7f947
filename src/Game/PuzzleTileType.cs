/*
 * Describes one kind of puzzle tile as a set of public, mutable fields that other code reads:
 * names and text, scenes, sounds, particles, matching rules, ability settings and extinction
 * links. Defaults let an instance set only what it needs: empty scenes, Nothing for optional
 * values, a chain length of 3, and callbacks that eat no tile, do nothing on a match and return
 * true for the ability check. The one method lays out the fact text beside the fact picture.
 */
using System;
using System.Collections.Generic;

using Impeller;




namespace Game
{
    public sealed class PuzzleTileType
    {

        public LocString Name;
        public LocString Role;
        public LocString FoodwebInfo;
        /// <summary>
        /// Left as Nothing, GetAnimalFactTextScene falls back to Name for the title.
        /// </summary>
        public Maybe<LocString> FullName = Maybe.Nothing;
        public Maybe<LocString> Description = Maybe.Nothing;

        public Maybe<ZIAnimType> Animation;
        public MatchAnimation MatchAnimation;


        public Scene Scene = Scene.Empty;
        public Maybe<Scene> SecondaryScene = Maybe.Nothing;
        public Scene SceneDead = Scene.Empty;
        public Scene SceneTiny = Scene.Empty;

        public Scene SceneFoodweb = Scene.Empty;
        public Color4 GraphColor = Color4.Black;


        public Scene[] FoodScenes = new Scene[] { };
        public Scene[] FoodScenesChallenge1 = new Scene[] { };
        public Scene[] FoodScenesChallenge2 = new Scene[] { };

        public int ParticleSpawnCount = 30;
        public Maybe<int> DeathTimer = Maybe.Nothing;
        public Maybe<ParticleType> DeathParticleEffect;
        public ISoundHandle EatSound = SoundHandle.Empty;
        public Maybe<KeyValuePair<PuzzleTileType, ISoundHandle>> SecondEatSound = Maybe.Nothing;

        public int ChainLength = 3;
        public MatchBehavior MatchBehavior;
        public int TurnsBetweenMatches;
        public bool EatsTiles;

        public Func<PuzzleTile, bool> CanEatTile = (tile) => false;

        public Action<IPuzzle, PuzzleTileType[]> OnMatchMade = (puzzle, tilesEaten) => { };

        public int ComboPointValue;
        public bool MatchAdvancesGameTimer;

        public int HintPriority = int.MaxValue;

        public Maybe<PuzzleTileTypeAbility> Ability = Maybe.Nothing;
        public LocString AbilityName;
        public int AbilityMaxCharges;
        public Func<IPuzzleState, bool> AbilityIsValidMove = (puzzle) => true;
        public bool OnlyEnableAbilityButtonWhenValid;
        public int AbilityProgressUnits;

        public bool DoesNotGoExtinct;
        public Maybe<PuzzleTileType> VariantForExtinction = Maybe.Nothing;
        public Maybe<PuzzleTileType> Egg = Maybe.Nothing;
        public bool NeedsParentToHatch;
        public MatchMixing MatchMixingAllowed;
        public bool MoveCreditsToBottom;
        public TimeActive TimeActive;


        public Scene FactPicture = Scene.Empty;
        public string FactPictureCredit = String.Empty;

        public Scene GetAnimalFactTextScene()
        {

            // Title, food-web line and picture credit stack left-aligned with gaps of 4 and 14.
            // The credit is faded to 0.6 and scaled by 0.8, and the whole column is halved, turned
            // black and set to 0.9 alpha. The last Text arguments shrink with these scales: 720
            // ends at 360, and 1024 ends at 1024 × 0.8 × 0.5 = 409.6, just under the 410 passed to
            // Scene.Space below.
            Scene scene = Scene.Column(
                    alignment: AlignHorizontally.Left,
                    spacing: 0,
                    Scene.Text((string) FullName.Or(Name), L.GetFont(FontType.TitleHandwritten), TextSettings.None, 720),
                    Scene.Space(1, 4),
                    Scene.Text((string) FoodwebInfo, L.GetFont(FontType.GraphSmall), TextSettings.None, 720),
                    Scene.Space(1, 14),
                    Scene.Text(FactPictureCredit, Fonts.Graph_Small, TextSettings.None, 1024).WithAlpha(0.6f).Scale(0.8f))
                .Scale(0.5f).WithColor(Color4.Black).WithAlpha(0.9f);
            return Scene.Space(410, 207).AddAt(RectRegion.InsideLeft, 25, scene);

        }
    }
}

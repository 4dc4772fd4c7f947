/*
 * Builds the fixed set of PuzzleTileType values that puzzles use, each a public static field
 * filled by an object initializer with L._ text, sprites and animations, sounds, numeric tuning
 * and behaviour delegates. The delegates tie the entries together: CanEatTile compares a candidate
 * tile's Type with other fields declared here, OnMatchMade calls AdjustAbilityUses on the puzzle,
 * and Ability with AbilityIsValidMove wraps a matching pair of Abilities calls. C# runs these
 * static initializers in textual order, so a field read directly inside another's initializer must
 * be declared above it. Fields read inside lambdas are looked up only when the lambda runs, so
 * those may point forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Impeller;

namespace Game
{
	/// <summary>
	/// Contains all the tile types available for use in puzzles.
	/// </summary>
	public static partial class PuzzleTileTypes
	{
		/// <summary>
		/// Energy-source entry with no food lists, no CanEatTile and no ability. It borrows the
		/// grass idle and tiny sprites for the board and differs from Grass in its food-web icon
		/// and fact picture. EatsTiles = false marks it as a non-eater, and it sets no
		/// DeathParticleEffect or DeathTimer.
		/// </summary>
		public static PuzzleTileType Sun = new PuzzleTileType
		{
			Name = L._("The Sun"),
			Role = L._("Energy Source"),
			FoodwebInfo = L._("What gets an ecosystem going? Energy! It all starts with the sun shining, giving energy to the grass so it can grow."),
			Scene = Sprites.Tiles.Grass.Idle,
			SceneTiny = Sprites.Tiles.Grass.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Sun,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Sun,
			FactPictureCredit = "Mara Velsen/Moment Open/Getty Images",
		};

		/// <summary>
		/// Producer with the same shape as Sun. It reuses the grass board sprites and differs only
		/// in text, food-web icon and fact picture. No CanEatTile elsewhere here names
		/// Phytoplankton, and unlike Grass it sets no DeathParticleEffect.
		/// </summary>
		public static PuzzleTileType Phytoplankton = new PuzzleTileType
		{
			Name = L._("Phytoplankton"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Phytoplankton are microscopic plants that float on top of the water. They get their energy from photosynthesis."),
			Scene = Sprites.Tiles.Grass.Idle,
			SceneTiny = Sprites.Tiles.Grass.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Photoplankton,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Plankton,
			FactPictureCredit = "Owen T. Harrow/Science Source",
		};

		/// <summary>
		/// Land producer eaten by Rabbit. Rabbit's CanEatTile and OnMatchMade compare tile types
		/// against this exact object. ArcticGrass, RainforestGrass and SavannahGrass repeat its
		/// text but are separate objects, so they are not Rabbit food and add nothing to Rabbit's
		/// ability count.
		/// </summary>
		public static PuzzleTileType Grass = new PuzzleTileType
		{
			Name = L._("Grass"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Grass doesn't need to eat like animals do. Instead, it makes its own food from sunlight, carbon dioxide and water! That's called \"photosynthesis.\""),
			Scene = Sprites.Tiles.Grass.Idle,
			SceneTiny = Sprites.Tiles.Grass.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.GrassForest,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Grass,
			FactPictureCredit = "QRPhoto/iStockphoto",
		};

		/// <summary>
		/// Bare entry with a name, sprites and a death effect, but no Role, FoodwebInfo or food-web
		/// icon. Rabbit's ability passes it to Abilities.Poop and PoopChecker. Both Rabbit's and
		/// Fungus's CanEatTile accept it. It must stay above Rabbit only for readability: every use
		/// of it there sits inside a lambda.
		/// </summary>
		public static PuzzleTileType RabbitPoop = new PuzzleTileType
		{
			Name = L._("Rabbit Poop"),
			Scene = Sprites.Tiles.RabbitPoop.Idle,
			SceneTiny = Sprites.Tiles.RabbitPoop.Tiny,
			DeathParticleEffect = ParticleEffects.RabbitPoopDeath,
			EatsTiles = false,
		};

		/// <summary>
		/// Herbivore whose CanEatTile accepts Grass or RabbitPoop with no IsDead test, so tiles of
		/// those types qualify whether dead or alive. POOP is built from Abilities.Poop(puzzle,
		/// Rabbit, RabbitPoop), and the validity check passes the same three arguments to
		/// PoopChecker; change them together. The lambdas may name Rabbit itself because they run
		/// after this initializer has finished and the field has been assigned. AbilityMaxCharges 3
		/// and AbilityProgressUnits 4 go with the Description's four grass per extra use.
		/// </summary>
		public static PuzzleTileType Rabbit = new PuzzleTileType
		{
			Name = L._("Rabbit"),
			FullName = L._("Cottontail Rabbit"),

			Role = L._("Herbivore"),
			Description = L._("Eat four grass to gain another use of the \"Poop\" ability."),
			FoodwebInfo = L._("These little guys are herbivores. That means they eat plants, not animals. They recycle food by eating their own poop. Gross!"),

			Scene = Sprites.Tiles.Rabbit.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Rabbit.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Rabbit.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Rabbit,
			GraphColor = Color4.FromRgbHex(0x9A1816),
			Animation = Sprites.Tiles.Rabbit.Anim,
			DeathParticleEffect = ParticleEffects.RabbitDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Rabbit,
			FactPictureCredit = "Felix J. Corran/Science Source",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Grass.Tiny, Sprites.Tiles.RabbitPoop.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Grass.Tiny, Sprites.Tiles.RabbitPoop.Tiny },

			EatSound = Sounds.GrassEatSmall,
			DeathTimer = 14,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == Grass || tile.Type == RabbitPoop,
			OnMatchMade = (puzzle, tilesEaten) =>
			{
				// Counts how many of the eaten tile types are Grass, using LINQ Count, and hands
				// that number to AdjustAbilityUses for Rabbit. A match that eats three Grass and
				// two RabbitPoop passes 3. A match that eats only poop passes 0, so eating poop
				// never advances the ability.
				puzzle.AdjustAbilityUses(Rabbit, tilesEaten.Count(tileType => tileType == Grass));
			},
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Poop(puzzle, Rabbit, RabbitPoop)
			),
			AbilityIsValidMove = puzzle => Abilities.PoopChecker(puzzle, Rabbit, RabbitPoop),
			AbilityName = L._("POOP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore whose CanEatTile needs a Rabbit or Squirrel that is not dead; corpses of
		/// either are left for Fungus. FoodScenes pictures a rabbit and FoodScenesChallenge1 a
		/// squirrel, and it sets no FoodScenesChallenge2 list. Squirrel is declared further down,
		/// but it is read only inside the lambda, so the forward reference resolves when the
		/// predicate runs. It has no ability or OnMatchMade.
		/// </summary>
		public static PuzzleTileType Fox = new PuzzleTileType
		{
			Name = L._("Fox"),
			FullName = L._("Red Fox"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Foxes are hunters. They like to eat smaller animals like rabbits. Luckily for foxes, they have no predators to fear in this ecosystem."),
			Scene = Sprites.Tiles.Fox.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Fox.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Fox.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Fox,
			GraphColor = Color4.FromRgbHex(0xD25610),
			Animation = Sprites.Tiles.Fox.Anim,
			DeathParticleEffect = ParticleEffects.FoxDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.RedFox,
			FactPictureCredit = "Henrik Sole/The Image Bank/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Rabbit.Anim.GetFrameAt(0).Scale(AnimTinyScale) },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.Squirrel.Anim.GetFrameAt(0).Scale(AnimTinyScale) },

			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 20,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == PuzzleTileTypes.Rabbit || tile.Type == PuzzleTileTypes.Squirrel) && !tile.IsDead,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Decomposer whose CanEatTile accepts any dead tile of any type, plus RabbitPoop whether
		/// dead or not. MatchAdvancesGameTimer is false, so matching it does not move game time, as
		/// the Description also tells the player. ChainLength 2 and MatchBehavior.MovesAlongChain
		/// set how its matches play out. Each food list shows death frame 5 of prey animals, scaled
		/// by AnimTinyScale. HintPriority -1 is the lowest value used here, and it sets no
		/// DeathTimer or DoesNotGoExtinct.
		/// </summary>
		public static PuzzleTileType Fungus = new PuzzleTileType
		{
			Name = L._("Fungus"),
			Role = L._("Decomposer"),
			FoodwebInfo = L._("Fungus is a decomposer. It breaks down dead animals' bodies. That helps put nutrients back into the dirt so plants can grow."),
			MatchAnimation = MatchAnimation.Fungus,
			Scene = Sprites.Tiles.Fungi.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Fungi.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Mushroom,
			Animation = Sprites.Tiles.Fungi.Anim,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Fungi,
			FactPictureCredit = "Ilya Darenko/Moment/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Rabbit.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Fox.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.RabbitPoop.Idle.Scene.Scale(AnimTinyScale),
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Squirrel.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Fox.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Rabbit.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Hawk.TinyDead,
				Sprites.Tiles.RabbitPoop.Idle.Scene.Scale(AnimTinyScale),
			},

			EatSound = Sounds.FungusEat,
			ComboPointValue = 50,
			MatchAdvancesGameTimer = false,
			ChainLength = 2,
			MatchBehavior = MatchBehavior.MovesAlongChain,
			CanEatTile = tile => tile.IsDead || tile.Type == RabbitPoop,
			Description = L._("Making a match with a fungus does not advance time."),
			HintPriority = -1,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly tile eaten by Squid, HardySquid and Whale, each of which tests Type against
		/// this object with no IsDead check. ParticleSpawnCount 10 is the highest count set here
		/// and goes with the KrillDeath effect. It has no CanEatTile of its own and no food lists.
		/// </summary>
		public static readonly PuzzleTileType Krill = new PuzzleTileType
		{
			Name = L._("Krill"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("Krill - like shrimp, crabs and lobsters - are crustaceans. They have a hard outer shell, and they eat phytoplankton."),
			Scene = Sprites.Tiles.Krill.Idle,
			SceneTiny = Sprites.Tiles.Krill.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Krill,
			DeathParticleEffect = ParticleEffects.KrillDeath,
			ParticleSpawnCount = 10,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Krill,
			FactPictureCredit = "Rowan Ashby/Photographer's Choice/Getty Images",
		};

		/// <summary>
		/// Carnivore eating Krill, with no IsDead test. The same Krill picture appears in all three
		/// food lists. Tuna's CanEatTile names this Squid object, so HardySquid, which shares its
		/// art and text, is not tuna food; SpermWhale eats HardySquid instead. It has DeathTimer 18
		/// and no ability.
		/// </summary>
		public static readonly PuzzleTileType Squid = new PuzzleTileType
		{
			Name = L._("Squid"),
			Role = L._("Carnivore"),
			FoodwebInfo = L._("Squid have eight arms and two tentacles. They're great swimmers! They usually eat smaller animals such as krill."),
			Scene = Sprites.Tiles.Squid.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Squid.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Squid,
			GraphColor = Color4.FromRgbHex(0xCB6177),
			Animation = Sprites.Tiles.Squid.Anim,
			DeathParticleEffect = ParticleEffects.SquidDeath,
			ParticleSpawnCount = 8,

			FactPicture = Sprites.UI.Facts.Squid,
			FactPictureCredit = "Marco Teval/Science Source",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			EatSound = Sounds.HerringTunaEat,
			ComboPointValue = 50,
			DeathTimer = 18,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == Krill,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore that eats only living Squid. Its SceneTiny is the Tuna.TinyDead sprite, the
		/// same picture Shark's and Orca's food lists use. Both Shark and Orca accept Tuna only
		/// while it is not dead. ParticleSpawnCount 1 keeps its FishDeath effect to a single
		/// particle.
		/// </summary>
		public static readonly PuzzleTileType Tuna = new PuzzleTileType
		{
			Name = L._("Tuna"),
			FullName = L._("Bluefin Tuna"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Tuna are saltwater fish. Some can swim up to 47 miles an hour and live as long as 50 years! They fear hungry sharks and killer whales."),
			Scene = Sprites.Tiles.Tuna.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Tuna.TinyDead,
			SceneFoodweb = Sprites.UI.Graph.Icons.Tuna,
			GraphColor = Color4.FromRgbHex(0x29A3E6),
			Animation = Sprites.Tiles.Tuna.Anim,
			DeathParticleEffect = ParticleEffects.FishDeath,
			ParticleSpawnCount = 1,

			FactPicture = Sprites.UI.Facts.Tuna,
			FactPictureCredit = "Simon Kerr Dalby/Science Source",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Squid.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Squid.Tiny },
			EatSound = Sounds.HerringTunaEat,
			ComboPointValue = 150,
			DeathTimer = 22,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == Squid && !tile.IsDead,
			HintPriority = 2,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore eating living Tuna, with MatchBehavior.MovesAlongChain. It sets no DeathTimer
		/// and no DeathParticleEffect. OnMatchMade passes 1 to AdjustAbilityUses for every match,
		/// whatever was eaten. MOVE runs Abilities.SharkProwl. AbilityIsValidMove takes
		/// SharkProwlChecker as a method group, so that method must already match the delegate's
		/// signature. OnlyEnableAbilityButtonWhenValid ties the button to that check, and no
		/// AbilityMaxCharges is set.
		/// </summary>
		public static readonly PuzzleTileType Shark = new PuzzleTileType
		{
			Name = L._("Shark"),
			FullName = L._("Great White Shark"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Great whites are large, carnivorous fish. They grow to be three times longer than the height of a human! They eat tuna with their razor-sharp teeth."),
			Scene = Sprites.Tiles.Shark.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Shark.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Shark,
			GraphColor = Color4.FromRgbHex(0x2F4A56),
			Animation = Sprites.Tiles.Shark.Anim,

			FactPicture = Sprites.UI.Facts.Shark,
			FactPictureCredit = "pfwinter/RooM/Getty Images",

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Tuna.TinyDead },

			EatSound = Sounds.SharkEat,
			ComboPointValue = 450,
			EatsTiles = true,
			MatchBehavior = MatchBehavior.MovesAlongChain,
			CanEatTile = tile => tile.Type == Tuna && !tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Shark, 1),
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.SharkProwl(puzzle)
			),
			AbilityIsValidMove = Abilities.SharkProwlChecker,
			AbilityName = L._("MOVE"),
			MatchAdvancesGameTimer = true,
			OnlyEnableAbilityButtonWhenValid = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly carnivore eating Krill with no IsDead test. ChainLength 20, DeathTimer 5 and
		/// MatchBehavior.MatchesOnce go together with DoesNotGoExtinct = true. It sets no
		/// GraphColor and no DeathParticleEffect, unlike most animals here. Elephant repeats this
		/// numeric pattern with a migrating match behaviour.
		/// </summary>
		public static readonly PuzzleTileType Whale = new PuzzleTileType
		{
			Name = L._("Blue Whale"),
			Role = L._("Carnivore"),
			FoodwebInfo = L._("Whales are huge sea mammals that eat a whole bunch of small animals like krill. The blue whale is the most massive animal to have ever lived!"),
			Scene = Sprites.Tiles.Whale.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Whale.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Whale,
			Animation = Sprites.Tiles.Whale.Anim,

			FactPicture = Sprites.UI.Facts.BlueWhale,
			FactPictureCredit = "Evan Marsh - Scubazoo/Science Faction/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			EatSound = Sounds.WhaleEat,
			ChainLength = 20,
			DeathTimer = 5,
			ComboPointValue = 450,
			MatchBehavior = MatchBehavior.MatchesOnce,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == Krill,
			DoesNotGoExtinct = true,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Arctic producer with a summer Scene and a winter SecondaryScene. Its own SceneTiny is
		/// the summer icon, while the food lists of its eaters show WinterTiny. Lemming,
		/// HardyLemming, Muskox and Caribou eat it. Moss reads it directly as its
		/// VariantForExtinction, so this field must stay declared above Moss or Moss would capture
		/// null.
		/// </summary>
		public static readonly PuzzleTileType ArcticGrass = new PuzzleTileType
		{
			Name = L._("Grass"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Grass doesn't need to eat like animals do. Instead, it makes its own food from sunlight, carbon dioxide and water! That's called \"photosynthesis.\""),
			Scene = Sprites.Tiles.ArcticGrass.SummerIdle,
			SecondaryScene = Sprites.Tiles.ArcticGrass.WinterIdle.Scene,
			SceneTiny = Sprites.Tiles.ArcticGrass.SummerTiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.GrassArctic,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Grass,
			FactPictureCredit = "QRPhoto/iStockphoto",
		};

		/// <summary>
		/// Burrowed form with no food-web icon, no Animation and EatsTiles false. Lemming reads it
		/// directly as VariantForExtinction, so it must be declared first; swapping the order would
		/// hand Lemming a null variant. ArcticWolf's CanEatTile accepts it while it is not dead.
		/// SceneDead uses the float overload of GetFrameAt with 1.0f.
		/// </summary>
		public static PuzzleTileType LemmingBurrowed = new PuzzleTileType
		{
			Name = L._("Lemming"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("Lemmings are like furry Arctic mice. They eat grass and store it for winter. They have to watch out for wolves!"),

			Scene = Sprites.Tiles.Lemming.Anim.GetFrameAt(0),
			SecondaryScene = Sprites.Tiles.Lemming.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Lemming.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
		};

		/// <summary>
		/// Herbivore eating ArcticGrass with no IsDead test, and it switches to LemmingBurrowed
		/// through VariantForExtinction. Both ArcticWolf entries eat it, but ArcticFox does not,
		/// because ArcticFox compares against HardyLemming. SceneDead takes the float 1.0f frame
		/// rather than the integer frame 5 used by most animals.
		/// </summary>
		public static PuzzleTileType Lemming = new PuzzleTileType
		{
			Name = L._("Lemming"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("Lemmings are like furry Arctic mice. They eat grass and store it for winter. They have to watch out for wolves!"),

			Scene = Sprites.Tiles.Lemming.Anim.GetFrameAt(0),
			SecondaryScene = Sprites.Tiles.Lemming.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Lemming.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Lemming,
			GraphColor = Color4.FromRgbHex(0x604C41),
			Animation = Sprites.Tiles.Lemming.Anim,
			DeathParticleEffect = ParticleEffects.LemmingDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Lemming,
			FactPictureCredit = "Carl Brenning/All Canada Photos/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			EatSound = Sounds.GrassEatSmall,
			DeathTimer = 14,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == ArcticGrass,
			VariantForExtinction = LemmingBurrowed,
			HintPriority = 1,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Large grazer eating ArcticGrass with ChainLength 9, DeathTimer 30 and the GrassEatLarge
		/// sound. SceneDead is death frame 10 rather than 5. No CanEatTile here names it. It is
		/// reached only as the target that ArcticWolf's PackHunt and PackHuntChecker are given.
		/// </summary>
		public static PuzzleTileType Muskox = new PuzzleTileType
		{
			Name = L._("Muskox"),
			FullName = L._("Muskox", "full name"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("These large animals have horns and a hairy coat. The males give off a musky smell to attract females. They eat plants and fear wolves."),

			Scene = Sprites.Tiles.Ox.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Ox.Tiny,
			SceneDead = Sprites.Tiles.Ox.Anim.GetFrameAt(10, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Muskox,
			GraphColor = Color4.FromRgbHex(0x15181A),
			Animation = Sprites.Tiles.Ox.Anim,
			DeathParticleEffect = ParticleEffects.OxDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Muskox,
			FactPictureCredit = "Helena Morrow/Radius Images/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			EatSound = Sounds.GrassEatLarge,
			DeathTimer = 30,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == ArcticGrass,
			ChainLength = 9,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore eating living Lemming or LemmingBurrowed. HUNT calls
		/// Abilities.PackHunt(puzzle, ArcticWolf, Muskox, 2), and the checker repeats the same
		/// arguments; the 2 matches the Description's two wolves, and both calls must change
		/// together. It has no OnMatchMade, so its matches make no AdjustAbilityUses call.
		/// OnlyEnableAbilityButtonWhenValid ties the button to the checker.
		/// </summary>
		public static PuzzleTileType ArcticWolf = new PuzzleTileType
		{
			Name = L._("Wolf"),
			FullName = L._("Arctic Wolf"),

			Role = L._("Carnivore"),
			Description = L._("Surround a muskox with two wolves to use the \"Hunt\" ability."),
			FoodwebInfo = L._("Wolves are the kings of the Arctic. They're carnivores, so they mostly eat animals. They travel in packs and work together to attack muskoxen."),

			Scene = Sprites.Tiles.Wolf.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Wolf.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Wolf.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Wolf,
			GraphColor = Color4.FromRgbHex(0xAA9299),
			Animation = Sprites.Tiles.Wolf.Anim,
			DeathParticleEffect = ParticleEffects.ArcticWolfDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.ArcticWolves,
			FactPictureCredit = "Neil Ostrand/Photographer's Choice 4FR/E+/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Lemming.BurrowedTiny,
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Lemming.BurrowedTiny,
			},

			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == PuzzleTileTypes.Lemming || tile.Type == LemmingBurrowed) && !tile.IsDead,
			HintPriority = 0,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.PackHunt(puzzle, ArcticWolf, Muskox, 2)
			),
			AbilityIsValidMove = puzzle => Abilities.PackHuntChecker(puzzle, ArcticWolf, Muskox, 2),
			AbilityName = L._("HUNT"),
			OnlyEnableAbilityButtonWhenValid = true,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Copy of ArcticWolf whose hunt and checker target Caribou, with text rewritten to match.
		/// It also has no fact picture. Caribou is declared further down, but it appears only
		/// inside the two lambdas, so it is resolved when they run. Diet, timers, sounds and colour
		/// are the same as ArcticWolf's.
		/// </summary>
		public static PuzzleTileType ArcticWolf2 = new PuzzleTileType
		{
			Name = L._("Wolf"),
			FullName = L._("Arctic Wolf"),

			Role = L._("Carnivore"),
			Description = L._("Surround a caribou with two wolves to use the \"Hunt\" ability."),
			FoodwebInfo = L._("Wolves are the kings of the Arctic. They're carnivores, so they mostly eat animals. They travel in packs and work together to attack caribou."),

			Scene = Sprites.Tiles.Wolf.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Wolf.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Wolf.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Wolf,
			GraphColor = Color4.FromRgbHex(0xAA9299),
			Animation = Sprites.Tiles.Wolf.Anim,
			DeathParticleEffect = ParticleEffects.ArcticWolfDeath,
			EatsTiles = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Lemming.BurrowedTiny,
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Lemming.BurrowedTiny,
			},

			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == PuzzleTileTypes.Lemming || tile.Type == LemmingBurrowed) && !tile.IsDead,
			HintPriority = 0,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.PackHunt(puzzle, ArcticWolf2, Caribou, 2)
			),
			AbilityIsValidMove = puzzle => Abilities.PackHuntChecker(puzzle, ArcticWolf2, Caribou, 2),
			AbilityName = L._("HUNT"),
			OnlyEnableAbilityButtonWhenValid = true,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Arctic decomposer with Fungus's settings: ChainLength 2, MovesAlongChain, and no timer
		/// advance on a match. Its CanEatTile accepts any dead tile and has no poop case. Unlike
		/// Fungus it sets DoesNotGoExtinct = true. Each of its three food lists pictures a
		/// different set of dead animals.
		/// </summary>
		public static PuzzleTileType ArcticFungus = new PuzzleTileType
		{
			Name = L._("Fungus"),
			Role = L._("Decomposer"),
			FoodwebInfo = L._("Fungus is a decomposer. It breaks down dead animals' bodies. That helps put nutrients back into the dirt so plants can grow."),
			MatchAnimation = MatchAnimation.Fungus,
			Scene = Sprites.Tiles.Fungi.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Fungi.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Mushroom,
			Animation = Sprites.Tiles.Fungi.Anim,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Fungi,
			FactPictureCredit = "Ilya Darenko/Moment/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] {
				Sprites.Tiles.Lemming.TinyDead,
				Sprites.Tiles.Ox.TinyDead,
				Sprites.Tiles.Wolf.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.TinyDead,
				Sprites.Tiles.Ox.TinyDead,
				Sprites.Tiles.ArcticFox.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.TinyDead,
				Sprites.Tiles.Caribou.TinyDead,
				Sprites.Tiles.Wolf.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},

			EatSound = Sounds.FungusEat,
			ComboPointValue = 50,
			MatchAdvancesGameTimer = false,
			ChainLength = 2,
			MatchBehavior = MatchBehavior.MovesAlongChain,
			CanEatTile = tile => tile.IsDead,
			Description = L._("Making a match with a fungus does not advance time."),
			DoesNotGoExtinct = true,
			HintPriority = -1,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Rainforest producer eaten by Capybara and Tapir. Capybara's OnMatchMade counts only this
		/// object. Tapir's SecondEatSound reads it directly when building its KeyValuePair, so it
		/// must stay declared above Tapir.
		/// </summary>
		public static readonly PuzzleTileType RainforestGrass = new PuzzleTileType
		{
			Name = L._("Grass"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Grass doesn't need to eat like animals do. Instead, it makes its own food from sunlight, carbon dioxide and water! That's called \"photosynthesis.\""),
			Scene = Sprites.Tiles.RainforestGrass.Idle,
			SceneTiny = Sprites.Tiles.RainforestGrass.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.GrassRainforest,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Grass,
			FactPictureCredit = "QRPhoto/iStockphoto",
		};

		/// <summary>
		/// Producer named Mango and eaten by Monkey and Tapir. It is the only producer here that
		/// sets MoveCreditsToBottom, and it has its own FruitDeath effect. It has no CanEatTile or
		/// food lists.
		/// </summary>
		public static readonly PuzzleTileType Fruit = new PuzzleTileType
		{
			Name = L._("Mango"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Mango is a delicious tropical fruit with a pit inside. Mangos grow on trees that make their own food using photosynthesis."),
			Scene = Sprites.Tiles.Fruit.Idle,
			SceneTiny = Sprites.Tiles.Fruit.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Fruit,
			DeathParticleEffect = ParticleEffects.FruitDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Mango,
			FactPictureCredit = "Gordon Flett/Science Source",
			MoveCreditsToBottom = true,
		};

		/// <summary>
		/// Omnivore eating Fruit with no IsDead test. Jaguar, Jaguar2 and Anaconda accept it only
		/// while it is alive. Its SceneDead is death frame 1, and it sets DeathTimer 26 with no
		/// ability or OnMatchMade.
		/// </summary>
		public static PuzzleTileType Monkey = new PuzzleTileType
		{
			Name = L._("Monkey"),
			FullName = L._("Howler Monkey"),

			Role = L._("Omnivore"),
			FoodwebInfo = L._("This monkey's howl can be heard from three miles away! Howler monkeys are omnivores. They mainly eat leaves, along with fruits, flowers and nuts."),

			Scene = Sprites.Tiles.Monkey.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Monkey.Tiny,
			SceneDead = Sprites.Tiles.Monkey.Anim.GetFrameAt(1, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Monkey,
			GraphColor = Color4.FromRgbHex(0x1F2125),
			Animation = Sprites.Tiles.Monkey.Anim,
			DeathParticleEffect = ParticleEffects.MonkeyDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Monkey,
			FactPictureCredit = "Alan Creswick/Science Source",

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Fruit.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Fruit.Tiny },
			EatSound = Sounds.MonkeyFruitEat,
			DeathTimer = 26,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == Fruit,
			HintPriority = 1,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Distinct poop object that reuses RabbitPoop's sprites and death effect. Because
		/// CanEatTile checks reference equality, Rabbit cannot eat it and Capybara cannot eat
		/// RabbitPoop. Capybara's ability passes it to Abilities.Poop and PoopChecker.
		/// </summary>
		public static PuzzleTileType CapybaraPoop = new PuzzleTileType
		{
			Name = L._("Capybara Poop"),
			Scene = Sprites.Tiles.RabbitPoop.Idle,
			SceneTiny = Sprites.Tiles.RabbitPoop.Tiny,
			DeathParticleEffect = ParticleEffects.RabbitPoopDeath,
			EatsTiles = false,
		};

		/// <summary>
		/// Rabbit's mechanics on rainforest types: CanEatTile accepts RainforestGrass or
		/// CapybaraPoop without an IsDead test, and POOP passes Capybara and CapybaraPoop to Poop
		/// and PoopChecker. Its food lists show RabbitPoop.Tiny because CapybaraPoop uses that
		/// sprite. It differs from Rabbit with DeathTimer 16, HintPriority 2 and no SceneDead.
		/// </summary>
		public static PuzzleTileType Capybara = new PuzzleTileType
		{
			Name = L._("Capybara"),

			Role = L._("Herbivore"),
			Description = L._("Eat four grass to gain another use of the \"Poop\" ability."),
			FoodwebInfo = L._("Capybaras are the biggest rodents in the world. Some weigh as much as your teacher! Like rabbits, they eat plants and their own poop."),

			Scene = Sprites.Tiles.Capybara.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Capybara.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Capybara,
			GraphColor = Color4.FromRgbHex(0x80542C),
			Animation = Sprites.Tiles.Capybara.Anim,
			DeathParticleEffect = ParticleEffects.CapybaraDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Capybara,
			FactPictureCredit = "Dean Halvorsen/Science Source",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.RainforestGrass.Tiny, Sprites.Tiles.RabbitPoop.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.RainforestGrass.Tiny, Sprites.Tiles.RabbitPoop.Tiny },

			EatSound = Sounds.GrassEatSmall,
			DeathTimer = 16,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == RainforestGrass || tile.Type == CapybaraPoop,
			OnMatchMade = (puzzle, tilesEaten) =>
			{
				// Counts only RainforestGrass among the eaten types. For example, four grass and
				// one CapybaraPoop pass 4, and a poop-only match passes 0.
				puzzle.AdjustAbilityUses(Capybara, tilesEaten.Count(tileType => tileType == RainforestGrass));
			},
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Poop(puzzle, Capybara, CapybaraPoop)
			),
			AbilityIsValidMove = puzzle => Abilities.PoopChecker(puzzle, Capybara, CapybaraPoop),
			AbilityName = L._("POOP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			HintPriority = 2,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore eating living Monkey, Capybara or Tapir. Tapir is declared further down but is
		/// read only inside the predicate. It has no OnMatchMade and no Ability, so its matches do
		/// not touch ability uses. FoodScenesChallenge1 pictures only a tapir.
		/// </summary>
		public static PuzzleTileType Jaguar = new PuzzleTileType
		{
			Name = L._("Jaguar"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("This spotted big cat is a carnivore. It stalks smaller animals and kills them with its powerful bite. It fears no one!"),

			Scene = Sprites.Tiles.Jaguar.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Jaguar.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Jaguar.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Jaguar,
			GraphColor = Color4.FromRgbHex(0xEA962E),
			Animation = Sprites.Tiles.Jaguar.Anim,
			DeathParticleEffect = ParticleEffects.JaguarDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Jaguar,
			FactPictureCredit = "Luc Marchetti/Science Source",

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Monkey.Tiny,
				Sprites.Tiles.Capybara.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Tapir.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.JaguarEat,
			DeathTimer = 22,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == Monkey || tile.Type == Capybara || tile.Type == Tapir) && !tile.IsDead,
			AbilityProgressUnits = 4,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Jaguar with a POUNCE ability added. OnMatchMade passes a fixed 3 per match. Pounce and
		/// PounceChecker both receive Jaguar2 and a list holding only Tapir, so the ability targets
		/// fewer types than CanEatTile does. Each lambda call builds a new list, so the two calls
		/// share no list instance. AbilityMaxCharges is 3.
		/// </summary>
		public static PuzzleTileType Jaguar2 = new PuzzleTileType
		{
			Name = L._("Jaguar"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("This spotted big cat is a carnivore. It stalks smaller animals and kills them with its powerful bite. It fears no one!"),

			Scene = Sprites.Tiles.Jaguar.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Jaguar.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Jaguar.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Jaguar,
			GraphColor = Color4.FromRgbHex(0xEA962E),
			Animation = Sprites.Tiles.Jaguar.Anim,
			DeathParticleEffect = ParticleEffects.JaguarDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Jaguar,
			FactPictureCredit = "Luc Marchetti/Science Source",

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Monkey.Tiny,
				Sprites.Tiles.Capybara.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Tapir.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.JaguarEat,
			DeathTimer = 22,
			ComboPointValue = 300,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Jaguar2, 3),
			CanEatTile = tile => (tile.Type == Monkey || tile.Type == Capybara || tile.Type == Tapir) && !tile.IsDead,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Pounce(puzzle, Jaguar2, new List<PuzzleTileType>() { Tapir })
			),
			AbilityIsValidMove = puzzle => Abilities.PounceChecker(puzzle, Jaguar2, new List<PuzzleTileType>() { Tapir }),
			AbilityName = L._("POUNCE"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Scavenger whose CanEatTile accepts any dead tile. MatchAdvancesGameTimer is false, as
		/// its Description states, with ChainLength 2 and MovesAlongChain like the fungi.
		/// OnMatchMade passes 1 per match. FLY runs Abilities.VultureProwl rather than
		/// Abilities.Fly, with VultureProwlChecker passed as a method group. It sets no DeathTimer,
		/// SceneDead, GraphColor or AbilityMaxCharges.
		/// </summary>
		public static PuzzleTileType Vulture = new PuzzleTileType
		{
			Name = L._("Vulture"),
			FullName = L._("King Vulture"),

			Role = L._("Scavenger"),
			Description = L._("Making a match with the vulture does not advance time."),
			FoodwebInfo = L._("These large birds are scavengers. Instead of killing prey, they eat animals that are already dead."),

			Scene = Sprites.Tiles.Vulture.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Vulture.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Vulture,
			Animation = Sprites.Tiles.Vulture.Anim,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.KingVulture,
			FactPictureCredit = "Ray Dunmore/Minden Pictures/Getty Images",

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Monkey.TinyDead,
				Sprites.Tiles.Capybara.Anim.GetFrameAt(1, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Jaguar.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Tapir.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Jaguar.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Monkey.TinyDead,
				Sprites.Tiles.Capybara.Anim.GetFrameAt(1, AnimationVariants.Death).Scale(AnimTinyScale),
				Sprites.Tiles.Anaconda.Anim.GetFrameAt(5, AnimationVariants.Death).Scale(AnimTinyScale),
			},

			EatSound = Sounds.VultureEat,
			ChainLength = 2,
			MatchAdvancesGameTimer = false,
			MatchBehavior = MatchBehavior.MovesAlongChain,
			ComboPointValue = 50,
			CanEatTile = tile => tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Vulture, 1),
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.VultureProwl(puzzle)
			),
			AbilityIsValidMove = Abilities.VultureProwlChecker,
			AbilityName = L._("FLY"),
			HintPriority = -1,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly Arctic producer eaten by Caribou. It has a summer Scene, a winter
		/// SecondaryScene and a winter tiny icon. VariantForExtinction reads ArcticGrass directly,
		/// which works because ArcticGrass is declared above.
		/// </summary>
		public static readonly PuzzleTileType Moss = new PuzzleTileType
		{
			Name = L._("Caribou Moss"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Caribou moss is a lichen, which is actually two different organisms growing together in a symbiotic relationship!"),
			Scene = Sprites.Tiles.Moss.SummerIdle,
			SecondaryScene = Sprites.Tiles.Moss.WinterIdle.Scene,
			SceneTiny = Sprites.Tiles.Moss.WinterTiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Moss,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,
			VariantForExtinction = ArcticGrass,

			FactPicture = Sprites.UI.Facts.CaribouMoss,
			FactPictureCredit = "Shutterstock",
		};

		/// <summary>
		/// Carnivore eating living HardyLemming or HardyLemmingBurrowed, not the plain Lemming
		/// types. Both are declared further down and appear only inside lambdas. LEAP gives Pounce
		/// and PounceChecker the same two-type list, which also repeats CanEatTile's types; keep
		/// all three in step. Its only food list is FoodScenesChallenge1, which shows Lemming
		/// sprites because the hardy types reuse that art.
		/// </summary>
		public static PuzzleTileType ArcticFox = new PuzzleTileType
		{
			Name = L._("Arctic Fox"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("This thick-furred fox pounces on lemmings, even when they're buried in the snow. Foxes have no predators in the Arctic."),
			Description = L._("Eat four lemmings to gain another use of the \"Leap\" ability."),

			Scene = Sprites.Tiles.ArcticFox.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.ArcticFox.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.ArcticFox.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.ArcticFox,
			GraphColor = Color4.FromRgbHex(0xBB9A97),
			Animation = Sprites.Tiles.ArcticFox.Anim,
			DeathParticleEffect = ParticleEffects.ArcticFoxDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.ArcticFox,
			FactPictureCredit = "Neil Ostrand/Photographer's Choice 4FR/E+/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Lemming.BurrowedTiny,
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 20,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == HardyLemming || tile.Type == HardyLemmingBurrowed) && !tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) =>
			{
				// Passes a fixed 3 whatever was eaten. A match that eats five lemmings still
				// passes 3.
				puzzle.AdjustAbilityUses(ArcticFox, 3);
			},
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Pounce(puzzle, ArcticFox, new List<PuzzleTileType>() { HardyLemming, HardyLemmingBurrowed })
			),
			AbilityIsValidMove = puzzle => Abilities.PounceChecker(puzzle, ArcticFox, new List<PuzzleTileType>() { HardyLemming, HardyLemmingBurrowed }),
			AbilityName = L._("LEAP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Grazer eating Moss or ArcticGrass with no IsDead test, ChainLength 9 and DeathTimer 30.
		/// Its only food list is FoodScenesChallenge2, showing winter grass and moss. ArcticWolf2's
		/// PackHunt and checker name it as their target. No CanEatTile here lists it.
		/// </summary>
		public static PuzzleTileType Caribou = new PuzzleTileType
		{
			Name = L._("Caribou"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("The caribou is commonly called the reindeer. It's a large herbivore with huge antlers. It eats a special kind of lichen known as caribou moss."),

			Scene = Sprites.Tiles.Caribou.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Caribou.Tiny,
			SceneDead = Sprites.Tiles.Caribou.Anim.GetFrameAt(10, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Caribou,
			GraphColor = Color4.FromRgbHex(0x15181A),
			Animation = Sprites.Tiles.Caribou.Anim,
			DeathParticleEffect = ParticleEffects.CaribouDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Caribou,
			FactPictureCredit = "brightframe/E+/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.ArcticGrass.WinterTiny,
				Sprites.Tiles.Moss.WinterTiny,
			},
			EatSound = Sounds.GrassEatLarge,
			DeathTimer = 30,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Moss || tile.Type == ArcticGrass,
			ChainLength = 9,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Herbivore eating Fruit or RainforestGrass. The default EatSound is MonkeyFruitEat, and
		/// SecondEatSound pairs RainforestGrass with GrassEatSmall; that KeyValuePair reads
		/// RainforestGrass directly at initialization. MatchMixingAllowed is None, unlike most
		/// animals. Jaguar's CanEatTile and Jaguar2's pounce list both target it.
		/// </summary>
		public static PuzzleTileType Tapir = new PuzzleTileType
		{
			Name = L._("Tapir"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("Tapir are like funny-looking pigs that like to eat fruits. They spend a lot of time in the water and the mud."),

			Scene = Sprites.Tiles.Tapir.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Tapir.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Tapir.Anim.GetFrameAt(1, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Tapir,
			GraphColor = Color4.FromRgbHex(0x666667),
			Animation = Sprites.Tiles.Tapir.Anim,
			DeathParticleEffect = ParticleEffects.TapirDeath,
			EatsTiles = true,

			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Fruit.Tiny,
				Sprites.Tiles.RainforestGrass.Tiny,
			},
			EatSound = Sounds.MonkeyFruitEat,
			SecondEatSound = new KeyValuePair<PuzzleTileType, Impeller.ISoundHandle>(RainforestGrass, Sounds.GrassEatSmall),
			DeathTimer = 26,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == Fruit || tile.Type == RainforestGrass,
			HintPriority = 1,

			MatchMixingAllowed = MatchMixing.None,
			FactPicture = Sprites.UI.Facts.Tapir,
			FactPictureCredit = "Korvath/iStockphoto",
			MoveCreditsToBottom = true,

			MatchAdvancesGameTimer = true,
		};


		/// <summary>
		/// Readonly egg tile with Scene and SceneDead on the same sprite and the Hawk food-web
		/// icon. It has DeathTimer 4 and NeedsParentToHatch = true, which goes with Hawk's
		/// Description about leaving a hawk next to the egg. Hawk's Egg property reads this field
		/// directly, so it must stay declared above Hawk.
		/// </summary>
		public static readonly PuzzleTileType HawkEgg = new PuzzleTileType
		{
			Name = L._("Hawk"),
			FullName = L._("Red-tailed Hawk"),
			Role = L._("Carnivore"),
			Scene = Sprites.Tiles.HawkEgg.Idle,
			SceneDead = Sprites.Tiles.HawkEgg.Idle,
			SceneTiny = Sprites.Tiles.HawkEgg.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Hawk,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,
			DeathTimer = 4,
			NeedsParentToHatch = true,
		};

		/// <summary>
		/// Bird eating living Rabbit, with MatchBehavior.Egg, ChainLength 3 and Egg = HawkEgg.
		/// OnMatchMade passes a fixed 3 per match. FLY uses Abilities.Fly and FlyChecker with only
		/// the owning type, the same pair HoopoeLark uses. It sets no DeathParticleEffect. Fungus's
		/// challenge-2 list shows its TinyDead sprite.
		/// </summary>
		public static PuzzleTileType Hawk = new PuzzleTileType
		{
			Name = L._("Hawk"),
			FullName = L._("Red-tailed Hawk"),

			Role = L._("Carnivore"),
			Description = L._("Leave a hawk next to an egg for it to hatch."),
			FoodwebInfo = L._("These large birds of prey like to eat small animals like rabbits. They can fly and soar, and they lay eggs that take time to hatch."),

			Scene = Sprites.Tiles.Hawk.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Hawk.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Hawk,
			Animation = Sprites.Tiles.Hawk.Anim,
			EatsTiles = true,
			GraphColor = Color4.FromRgbHex(0xE3AE7A),

			FactPicture = Sprites.UI.Facts.Hawk,
			FactPictureCredit = "Jordan Pike Studio/Moment/Getty Images",

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Rabbit.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.HawkEat,
			DeathTimer = 25,
			ChainLength = 3,
			MatchAdvancesGameTimer = true,
			MatchBehavior = MatchBehavior.Egg,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == PuzzleTileTypes.Rabbit && !tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Hawk, 3),
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Fly(puzzle, Hawk)
			),
			AbilityIsValidMove = puzzle => Abilities.FlyChecker(puzzle, Hawk),
			AbilityName = L._("FLY"),
			HintPriority = -1,
			Egg = HawkEgg,
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore eating living Monkey or Capybara. TurnsBetweenMatches 5 is set by no other
		/// entry here and goes with the Description's rest after a match. MatchBehavior.Snake and
		/// ChainLength 3 set how its match plays out. It has no ability, and its only food list is
		/// for challenge 2.
		/// </summary>
		public static PuzzleTileType Anaconda = new PuzzleTileType
		{
			Name = L._("Anaconda"),

			Role = L._("Carnivore"),
			Description = L._("Anacondas must rest and digest after making a match."),
			FoodwebInfo = L._("This huge snake strangles animals like capybaras and eats them whole! It spends days digesting a big meal. The females lay eggs to reproduce."),

			Scene = Sprites.Tiles.Anaconda.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Anaconda.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Anaconda,
			Animation = Sprites.Tiles.Anaconda.Anim,
			EatsTiles = true,
			GraphColor = Color4.FromRgbHex(0x7A933A),

			FactPicture = Sprites.UI.Facts.Anaconda,
			FactPictureCredit = "KL Varnum/Science Source",

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Monkey.Tiny,
				Sprites.Tiles.Capybara.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.AnacondaEatMonkeys,
			DeathTimer = 20,
			ChainLength = 3,
			MatchAdvancesGameTimer = true,
			TurnsBetweenMatches = 5,
			MatchBehavior = MatchBehavior.Snake,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == PuzzleTileTypes.Monkey || tile.Type == PuzzleTileTypes.Capybara) && !tile.IsDead,
			HintPriority = 0,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly whale eating HardySquid, not Squid, with no IsDead test. HardySquid is declared
		/// further down but is read only inside the predicate. DeathTimer 40 is the largest set
		/// here, with ChainLength 9. DoesNotGoExtinct is set false explicitly. The challenge-1 food
		/// list shows the squid sprite that HardySquid reuses.
		/// </summary>
		public static readonly PuzzleTileType SpermWhale = new PuzzleTileType
		{
			Name = L._("Sperm Whale"),
			Role = L._("Carnivore"),
			FoodwebInfo = L._("Sperm whales are the largest-toothed predators. They eat lots of squid. They make the loudest sound of any animal- louder than a gunshot!"),
			Scene = Sprites.Tiles.SpermWhale.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.SpermWhale.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.SpermWhale,
			Animation = Sprites.Tiles.SpermWhale.Anim,
			GraphColor = Color4.FromRgbHex(0x9F9E9B),

			FactPicture = Sprites.UI.Facts.SpermWhale,
			FactPictureCredit = "Peter A.L. Grove/Moment/Getty Images",
			MoveCreditsToBottom = true,

			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.Squid.Tiny },
			EatSound = Sounds.WhaleEat,
			ChainLength = 9,
			DeathTimer = 40,
			ComboPointValue = 450,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == HardySquid,
			DoesNotGoExtinct = false,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly carnivore eating living Tuna, with FEAST running Abilities.OrcaDevour and
		/// OrcaDevourChecker passed as a method group. The 5x5 area named in the Description is not
		/// passed from here. It must come from inside OrcaDevour. OnMatchMade passes a fixed 3 per
		/// match, and AbilityMaxCharges is 3.
		/// </summary>
		public static readonly PuzzleTileType Orca = new PuzzleTileType
		{
			Name = L._("Killer Whale"),

			Role = L._("Carnivore"),
			Description = L._("The \"Feast\" ability eats all nearby tuna in a 5x5 area."),
			FoodwebInfo = L._("Killer whales, also called orcas, are actually members of the dolphin family. They're at the top of the food chain, so they have no predators!"),
			Scene = Sprites.Tiles.Orca.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Orca.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Orca,
			Animation = Sprites.Tiles.Orca.Anim,
			GraphColor = Color4.FromRgbHex(0x244959),

			FactPicture = Sprites.UI.Facts.KillerWhale,
			FactPictureCredit = "Casey Lindqvist/Moment/Getty Images",

			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Tuna.TinyDead },

			EatSound = Sounds.SharkEat,
			ComboPointValue = 450,
			DeathTimer = 28,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == Tuna && !tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Orca, 3),
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.OrcaDevour(puzzle)
			),
			AbilityIsValidMove = Abilities.OrcaDevourChecker,
			AbilityName = L._("FEAST"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly producer eaten by Squirrel, which plays SquirrelEatAcorns as its default
		/// EatSound. It has its own AcornDeath effect and no food lists.
		/// </summary>
		public static readonly PuzzleTileType Acorn = new PuzzleTileType
		{
			Name = L._("Acorn"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Acorns are the seeds of oak trees. Many animals eat them, from small squirrels to large bears."),
			Scene = Sprites.Tiles.Acorn.Idle,
			SceneTiny = Sprites.Tiles.Acorn.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Acorn,
			DeathParticleEffect = ParticleEffects.AcornDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Acorns,
			FactPictureCredit = "Shutterstock",
		};

		/// <summary>
		/// Readonly producer eaten by Squirrel. Squirrel's SecondEatSound builds a KeyValuePair
		/// with this field as its key, reading it at initialization, so it must stay declared above
		/// Squirrel.
		/// </summary>
		public static readonly PuzzleTileType Berries = new PuzzleTileType
		{
			Name = L._("Berries"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Berries are a type of fruit. When animals eat them, they poop out the seeds, which grow into new plants and allow the plants to spread!"),
			Scene = Sprites.Tiles.Berries.Idle,
			SceneTiny = Sprites.Tiles.Berries.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Berries,
			DeathParticleEffect = ParticleEffects.BerriesDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Berries,
			FactPictureCredit = "Shutterstock",
		};

		/// <summary>
		/// Herbivore eating Acorn or Berries with no IsDead test. HOP calls Abilities.Hop(puzzle,
		/// Squirrel, 2), and HopChecker receives the same arguments, while Jerboa passes 1 in that
		/// position. OnMatchMade passes a fixed 3, and MatchMixingAllowed is None. Fox eats it only
		/// while it is alive.
		/// </summary>
		public static PuzzleTileType Squirrel = new PuzzleTileType
		{
			Name = L._("Squirrel"),
			FullName = L._("Red Squirrel"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("These bushy-tailed critters are herbivores, but they don't eat grass. They like berries and nuts, which they store for winter."),
			Description = L._("Eat four food to gain another use of the \"Hop\" ability."),

			Scene = Sprites.Tiles.Squirrel.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Squirrel.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Squirrel.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Squirrel,
			GraphColor = Color4.FromRgbHex(0x5A2F16),
			Animation = Sprites.Tiles.Squirrel.Anim,
			DeathParticleEffect = ParticleEffects.SquirrelDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Squirrel,
			FactPictureCredit = "Victor Hale/The Image Bank/Getty Images",

			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.Acorn.Tiny, Sprites.Tiles.Berries.Tiny },
			EatSound = Sounds.SquirrelEatAcorns,
			SecondEatSound = new KeyValuePair<PuzzleTileType, Impeller.ISoundHandle>(Berries, Sounds.SquirrelEatBerries),
			DeathTimer = 20,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == Acorn || tile.Type == Berries,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Squirrel, 3),
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Hop(puzzle, Squirrel, 2)
			),
			AbilityIsValidMove = puzzle => Abilities.HopChecker(puzzle, Squirrel, 2),
			AbilityName = L._("HOP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchMixingAllowed = MatchMixing.None,
			MatchAdvancesGameTimer = true,
		};

		/// <summary>
		/// Field-for-field the same as LemmingBurrowed but a separate object, so predicates that
		/// name one never match the other. HardyLemming reads it directly as VariantForExtinction,
		/// which is why it comes first. ArcticFox's CanEatTile and pounce list accept it.
		/// </summary>
		public static PuzzleTileType HardyLemmingBurrowed = new PuzzleTileType
		{
			Name = L._("Lemming"),
			Role = L._("Herbivore"),

			FoodwebInfo = L._("Lemmings are like furry Arctic mice. They eat grass and store it for winter. They have to watch out for wolves!"),

			Scene = Sprites.Tiles.Lemming.Anim.GetFrameAt(0),
			SecondaryScene = Sprites.Tiles.Lemming.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Lemming.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
		};

		/// <summary>
		/// Lemming's art, diet and extinction switch, but with DeathTimer 28 instead of 14 and no
		/// fact picture. Because it is a distinct object, ArcticWolf does not eat it while
		/// ArcticFox does. Its VariantForExtinction reads HardyLemmingBurrowed, declared just
		/// above.
		/// </summary>
		public static PuzzleTileType HardyLemming = new PuzzleTileType
		{
			Name = L._("Lemming"),
			Role = L._("Herbivore"),

			FoodwebInfo = L._("Lemmings are like furry Arctic mice. They eat grass and store it for winter. They have to watch out for wolves!"),

			Scene = Sprites.Tiles.Lemming.Anim.GetFrameAt(0),
			SecondaryScene = Sprites.Tiles.Lemming.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.Lemming.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Lemming.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Lemming,
			GraphColor = Color4.FromRgbHex(0x604C41),
			Animation = Sprites.Tiles.Lemming.Anim,
			DeathParticleEffect = ParticleEffects.LemmingDeath,
			EatsTiles = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.ArcticGrass.WinterTiny },
			EatSound = Sounds.GrassEatSmall,
			DeathTimer = 28,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == ArcticGrass,
			VariantForExtinction = HardyLemmingBurrowed,
			HintPriority = 1,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly copy of Squid with DeathTimer 30 instead of 18 and no fact picture. It eats
		/// Krill with no IsDead test. SpermWhale eats it, but Tuna does not, since Tuna's
		/// CanEatTile names Squid.
		/// </summary>
		public static readonly PuzzleTileType HardySquid = new PuzzleTileType
		{
			Name = L._("Squid"),
			Role = L._("Carnivore"),
			FoodwebInfo = L._("Squid have eight arms and two tentacles. They're great swimmers! They usually eat smaller animals such as krill."),
			Scene = Sprites.Tiles.Squid.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Squid.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Squid,
			GraphColor = Color4.FromRgbHex(0xCB6177),
			Animation = Sprites.Tiles.Squid.Anim,
			DeathParticleEffect = ParticleEffects.SquidDeath,
			ParticleSpawnCount = 8,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.Krill.Tiny },
			EatSound = Sounds.HerringTunaEat,
			ComboPointValue = 50,
			DeathTimer = 30,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == Krill,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Readonly obstacle with Role "Disaster", no FoodwebInfo or food-web icon, and EatsTiles
		/// false. No CanEatTile here names it.
		/// </summary>
		public static readonly PuzzleTileType Oil = new PuzzleTileType
		{
			Name = L._("Oil Spill"),
			Role = L._("Disaster"),
			Description = L._("This is an ecological disaster!"),
			Scene = Sprites.Tiles.Obstacles.Oil,
			SceneTiny = Sprites.Tiles.Obstacles.TinyOil,
			EatsTiles = false,
		};

		/// <summary>
		/// Readonly obstacle that uses the same sprite for Scene and SceneTiny. It sets no Role and
		/// no text beyond its name.
		/// </summary>
		public static readonly PuzzleTileType Puddle = new PuzzleTileType
		{
			Name = L._("Puddle"),
			Scene = Sprites.Tiles.Obstacles.Puddle,
			SceneTiny = Sprites.Tiles.Obstacles.Puddle,
			EatsTiles = false,
		};

		/// <summary>
		/// Readonly savannah producer eaten by Springbok, Zebra, Wildebeest and Elephant, with its
		/// own SavannahGrassDeath effect.
		/// </summary>
		public static readonly PuzzleTileType SavannahGrass = new PuzzleTileType
		{
			Name = L._("Grass"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Grass doesn't need to eat like animals do. Instead, it makes its own food from sunlight, carbon dioxide and water! That's called \"photosynthesis.\""),
			Scene = Sprites.Tiles.SavannahGrass.Idle,
			SceneTiny = Sprites.Tiles.SavannahGrass.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.GrassSavannah,
			DeathParticleEffect = ParticleEffects.SavannahGrassDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Grass,
			FactPictureCredit = "QRPhoto/iStockphoto",
		};

		/// <summary>
		/// Herbivore eating SavannahGrass with no IsDead test. Lion, Hyena and HuntlessHyena accept
		/// a Springbok whether alive or dead through their "Type == Springbok || IsDead" test.
		/// Cheetah accepts only a living one and also names it in its pounce list.
		/// </summary>
		public static PuzzleTileType Springbok = new PuzzleTileType
		{
			Name = L._("Springbok"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("The springbok is an herbivore. It eats grasses, leaves, and other small plants. Springboks live in herds and they are some of the largest herds in the animal world."),

			Scene = Sprites.Tiles.Springbok.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Springbok.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneDead = Sprites.Tiles.Springbok.Anim.GetFrameAt(1, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Springbok,
			GraphColor = Color4.FromRgbHex(0xBD7121),
			Animation = Sprites.Tiles.Springbok.Anim,
			DeathParticleEffect = ParticleEffects.SpringbokDeath,
			EatsTiles = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			EatSound = Sounds.GrassEatSmall,
			DeathTimer = 26,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == SavannahGrass,
			HintPriority = 1,
			MatchMixingAllowed = MatchMixing.All,

			FactPicture = Sprites.UI.Facts.Springbok,
			FactPictureCredit = "Wildframe/iStockphoto",
			MoveCreditsToBottom = true,
			MatchAdvancesGameTimer = true,
		};

		/// <summary>
		/// Grazer eating SavannahGrass with ChainLength 9. CHARGE runs Abilities.ZebraProwl, with
		/// ZebraProwlChecker passed as a method group, and OnlyEnableAbilityButtonWhenValid ties
		/// the button to that check. OnMatchMade passes a fixed 3, and charges cap at 3. Lion's
		/// PackHunt and checker name it as their target.
		/// </summary>
		public static PuzzleTileType Zebra = new PuzzleTileType
		{
			Name = L._("Zebra"),
			FullName = L._("Zebra", "full name"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("Zebras are social animals and live in large groups called 'harems.' Predators of zebras include lions, leopards, cheetahs and hyenas."),

			Scene = Sprites.Tiles.Zebra.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Zebra.Tiny,
			SceneDead = Sprites.Tiles.Zebra.Anim.GetFrameAt(10, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Zebra,
			GraphColor = Color4.FromRgbHex(0x2B2212),
			Animation = Sprites.Tiles.Zebra.Anim,
			DeathParticleEffect = ParticleEffects.ZebraDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Zebra,
			FactPictureCredit = "Enzo Carradi/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.SavannahGrass.Tiny,
			},
			EatSound = Sounds.GrassEatLarge,
			DeathTimer = 30,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == SavannahGrass,
			ChainLength = 9,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.ZebraProwl(puzzle)
			),
			AbilityIsValidMove = Abilities.ZebraProwlChecker,
			AbilityName = L._("CHARGE"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Zebra, 3),
			OnlyEnableAbilityButtonWhenValid = true,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Grazer eating SavannahGrass with ChainLength 6, ComboPointValue 200 and no ability. Its
		/// only food list is FoodScenesChallenge1. Hyena's PackHunt and checker name it as their
		/// target.
		/// </summary>
		public static PuzzleTileType Wildebeest = new PuzzleTileType
		{
			Name = L._("Wildebeest"),
			FullName = L._("Wildebeest", "full name"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("Wildebeest live in the grassy plains and acacia of eastern Africa. Wildebeest are grazing herbivores that feed upon grass and succulent plants."),

			Scene = Sprites.Tiles.Wildebeest.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Wildebeest.Tiny,
			SceneDead = Sprites.Tiles.Wildebeest.Anim.GetFrameAt(10, AnimationVariants.Death),
			SceneFoodweb = Sprites.UI.Graph.Icons.Wildebeest,
			GraphColor = Color4.FromRgbHex(0x3C2F26),
			Animation = Sprites.Tiles.Wildebeest.Anim,
			DeathParticleEffect = ParticleEffects.WildebeestDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Wildebeest,
			FactPictureCredit = "Tarek Vonn/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.SavannahGrass.Tiny,
			},
			EatSound = Sounds.GrassEatLarge,
			DeathTimer = 30,
			ComboPointValue = 200,
			CanEatTile = tile => tile.Type == SavannahGrass,
			ChainLength = 6,
			HintPriority = 3,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore whose CanEatTile accepts a Springbok in any state or any dead tile, so dead
		/// zebras and dead lions qualify, as its food list shows. HUNT calls PackHunt(puzzle, Lion,
		/// Zebra, 2), with the checker given the same arguments. OnMatchMade passes 1 per match. It
		/// reuses the ArcticWolfDeath particle effect.
		/// </summary>
		public static PuzzleTileType Lion = new PuzzleTileType
		{
			Name = L._("Lion"),
			FullName = L._("Lion"),

			Role = L._("Carnivore"),
			Description = L._("Surround a zebra with two lions to use the \"Hunt\" ability."),
			FoodwebInfo = L._("Female Lions are the main hunters of the pride. Males lions only hunt when a big kill is involved or if the females have not shared their kill with them."),

			Scene = Sprites.Tiles.Lion.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Lion.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Lion.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Lion,
			GraphColor = Color4.FromRgbHex(0xE7A65A),
			Animation = Sprites.Tiles.Lion.Anim,
			DeathParticleEffect = ParticleEffects.ArcticWolfDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Lion,
			FactPictureCredit = "Boyd Hastings/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Springbok.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Zebra.TinyDead,
				Sprites.Tiles.Lion.TinyDead,
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Springbok || tile.IsDead,
			HintPriority = 0,
			MatchMixingAllowed = MatchMixing.All,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.PackHunt(puzzle, Lion, Zebra, 2)
			),
			AbilityIsValidMove = puzzle => Abilities.PackHuntChecker(puzzle, Lion, Zebra, 2),
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Lion, 1),
			AbilityName = L._("HUNT"),
			OnlyEnableAbilityButtonWhenValid = true,
			MatchAdvancesGameTimer = true,
		};

		/// <summary>
		/// Readonly grazer with Whale's pattern: ChainLength 20, DeathTimer 5 and DoesNotGoExtinct.
		/// Its MatchBehavior is MatchesOnceThenMigrates instead of MatchesOnce. It eats
		/// SavannahGrass with no IsDead test, and sets no GraphColor or DeathParticleEffect.
		/// </summary>
		public static readonly PuzzleTileType Elephant = new PuzzleTileType
		{
			Name = L._("Elephant"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("Elephants are the largest land animals in the world. Elephants eat mostly grass, tree leaves, flowers, wild fruits, twigs, shrubs, and bamboo."),

			Scene = Sprites.Tiles.Elephant.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Elephant.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Elephant,
			Animation = Sprites.Tiles.Elephant.Anim,

			FactPicture = Sprites.UI.Facts.Elephant,
			FactPictureCredit = "Johan Maritz/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.SavannahGrass.Tiny },
			EatSound = Sounds.GrassEatLarge,
			ChainLength = 20,
			DeathTimer = 5,
			ComboPointValue = 450,
			MatchBehavior = MatchBehavior.MatchesOnceThenMigrates,
			EatsTiles = true,
			CanEatTile = tile => tile.Type == SavannahGrass,
			DoesNotGoExtinct = true,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore with Lion's diet rule: any Springbok or any dead tile. HUNT targets Wildebeest
		/// through PackHunt and PackHuntChecker, with 2 as the last argument in both. It reuses the
		/// ArcticWolfDeath effect.
		/// </summary>
		public static PuzzleTileType Hyena = new PuzzleTileType
		{
			Name = L._("Hyena"),
			FullName = L._("Hyena"),

			Role = L._("Carnivore"),
			Description = L._("Surround a wildebeest with two hyenas to use the \"Hunt\" ability."),
			FoodwebInfo = L._("Hyenas are carnivores. They are skilled hunters and scavengers. The spotted hyena lives in a matriarchal society which is rare in the world of mammals."),

			Scene = Sprites.Tiles.Hyena.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Hyena.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Hyena.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Hyena,
			GraphColor = Color4.FromRgbHex(0xBC9A80),
			Animation = Sprites.Tiles.Hyena.Anim,
			DeathParticleEffect = ParticleEffects.ArcticWolfDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Hyena,
			FactPictureCredit = "RT Visuals/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Springbok.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Wildebeest.TinyDead,
				Sprites.Tiles.Hyena.TinyDead,
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Springbok || tile.IsDead,
			HintPriority = 0,
			OnMatchMade = (puzzle, tilesEaten) =>
			{
				// Passes a fixed 1. A match eating four tiles still passes 1.
				puzzle.AdjustAbilityUses(Hyena, 1);
			},
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.PackHunt(puzzle, Hyena, Wildebeest, 2)
			),
			AbilityIsValidMove = puzzle => Abilities.PackHuntChecker(puzzle, Hyena, Wildebeest, 2),
			AbilityName = L._("HUNT"),
			OnlyEnableAbilityButtonWhenValid = true,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Hyena's diet, art and timers with no Description, OnMatchMade or Ability, so its matches
		/// never call AdjustAbilityUses. It differs from Hyena in GraphColor and in having only a
		/// challenge-2 food list.
		/// </summary>
		public static PuzzleTileType HuntlessHyena = new PuzzleTileType
		{
			Name = L._("Hyena"),
			FullName = L._("Hyena"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Hyenas are carnivores. They are skilled hunters and scavengers. The spotted hyena lives in a matriarchal society which is rare in the world of mammals."),

			Scene = Sprites.Tiles.Hyena.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Hyena.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Hyena.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Hyena,
			GraphColor = Color4.FromRgbHex(0xAA9299),
			Animation = Sprites.Tiles.Hyena.Anim,
			DeathParticleEffect = ParticleEffects.ArcticWolfDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Hyena,
			FactPictureCredit = "RT Visuals/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Springbok.Anim.GetFrameAt(0).Scale(AnimTinyScale),
				Sprites.Tiles.Hyena.TinyDead,
				Sprites.Tiles.Cheetah.TinyDead,
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Springbok || tile.IsDead,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Carnivore eating living Springbok only. LEAP gives Pounce and PounceChecker a list
		/// holding just Springbok. Unlike ArcticFox and Jaguar2, which also use Pounce, it sets
		/// OnlyEnableAbilityButtonWhenValid. Charges cap at 3, with 4 progress units.
		/// </summary>
		public static PuzzleTileType Cheetah = new PuzzleTileType
		{
			Name = L._("Cheetah"),
			FullName = L._("Cheetah"),

			Role = L._("Carnivore"),
			Description = L._("Eat four springbok to gain another use of the \"Leap\" ability."),
			FoodwebInfo = L._("The cheetah is the fastest land animal in the world. They are carnivores, and feed mostly on smaller antelopes like springbok, steenbok, and gazelles."),

			Scene = Sprites.Tiles.Cheetah.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Cheetah.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Cheetah.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Cheetah,
			GraphColor = Color4.FromRgbHex(0xE7A65A),
			Animation = Sprites.Tiles.Cheetah.Anim,
			DeathParticleEffect = ParticleEffects.JaguarDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Cheetah,
			FactPictureCredit = "Len Garrow/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Springbok.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 25,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Springbok && !tile.IsDead,
			HintPriority = 0,
			MatchMixingAllowed = MatchMixing.All,
			OnMatchMade = (puzzle, tilesEaten) =>
			{
				// Passes a fixed 3 per match, the same amount ArcticFox passes.
				puzzle.AdjustAbilityUses(Cheetah, 3);
			},
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Pounce(puzzle, Cheetah, new List<PuzzleTileType>() { Springbok })
			),
			AbilityIsValidMove = puzzle => Abilities.PounceChecker(puzzle, Cheetah, new List<PuzzleTileType>() { Springbok }),
			AbilityName = L._("LEAP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			OnlyEnableAbilityButtonWhenValid = true,
			MatchAdvancesGameTimer = true,
		};

		/// <summary>
		/// Readonly desert producer eaten by Insect, Jerboa and HoopoeLark. HoopoeLark accepts it
		/// only when it is not dead.
		/// </summary>
		public static readonly PuzzleTileType Shrub = new PuzzleTileType
		{
			Name = L._("Shrub"),
			Role = L._("Producer"),
			FoodwebInfo = L._("Plant life in harsh desert habitats is sparse and biodiversity is low. Plants must be able to adapt to survive in hot and dry climactic conditions."),
			Scene = Sprites.Tiles.DesertShrub.Idle,
			SceneTiny = Sprites.Tiles.DesertShrub.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.DesertShrub,
			DeathParticleEffect = ParticleEffects.DesertShrubDeath,
			EatsTiles = false,

			FactPicture = Sprites.UI.Facts.Shrub,
			FactPictureCredit = "Karim Nabil Saeed/iStockphoto",
		};

		/// <summary>
		/// Omnivore whose CanEatTile accepts Shrub or any dead tile. ChainLength 1 is the smallest
		/// set here, and ComboPointValue 25 is the lowest. It has no DeathTimer and no Animation.
		/// Jerboa eats it regardless of state, while HoopoeLark needs it alive.
		/// </summary>
		public static PuzzleTileType Insect = new PuzzleTileType
		{
			Name = L._("Insects"),
			FullName = L._("Insects"),

			Role = L._("Omnivore"),
			FoodwebInfo = L._("Scarab beetles are scavengers. They feed on decaying vegetation, or on the dung of animals. Many scarab beetles are brightly colored and some species are iridescent."),
			Scene = Sprites.Tiles.Insects.Idle,
			SceneTiny = Sprites.Tiles.Insects.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Insects,
			GraphColor = Color4.FromRgbHex(0x1578AC),
			DeathParticleEffect = ParticleEffects.InsectDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Insect,
			FactPictureCredit = "ZKimagery/iStockphoto",

			FoodScenes = new Impeller.Scene[] { Sprites.Tiles.DesertShrub.Tiny },
			FoodScenesChallenge1 = new Impeller.Scene[] { Sprites.Tiles.DesertShrub.Tiny },
			FoodScenesChallenge2 = new Impeller.Scene[] { Sprites.Tiles.DesertShrub.Tiny },
			EatSound = Sounds.GrassEatSmall,
			ComboPointValue = 25,
			CanEatTile = tile => tile.Type == Shrub || tile.IsDead,
			ChainLength = 1,
			HintPriority = 1,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
		};

		/// <summary>
		/// Nocturnal burrowed form whose Scene and SceneTiny are the burrowed sprites themselves.
		/// LemmingBurrowed, by contrast, shows its animation frame with the burrow as
		/// SecondaryScene. Jerboa reads it directly as VariantForExtinction. MonitorLizard eats it
		/// while it is alive, and FennecFox does not eat it at all.
		/// </summary>
		public static PuzzleTileType JerboaBurrowed = new PuzzleTileType
		{
			Name = L._("Jerboa"),
			Role = L._("Herbivore"),
			FoodwebInfo = L._("Jerboas don't drink water. They get all they need from their food which is mostly plants and insects. They have excellent hearing which they use to avoid becoming a meal for nocturnal predators."),

			Scene = Sprites.Tiles.Jerboa.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.Jerboa.BurrowedTiny.Scene,
			SceneDead = Sprites.Tiles.Jerboa.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
			TimeActive = TimeActive.Nocturnal,
		};

		/// <summary>
		/// Nocturnal herbivore eating Shrub or Insect with no IsDead test. HOP passes Jerboa and 1
		/// to Hop and HopChecker. OnMatchMade passes a fixed 3, and MatchMixingAllowed is None.
		/// FennecFox eats only its living non-burrowed form, while MonitorLizard takes either
		/// living form.
		/// </summary>
		public static PuzzleTileType Jerboa = new PuzzleTileType
		{
			Name = L._("Jerboa"),
			FullName = L._("Jerboa"),

			Role = L._("Herbivore"),
			FoodwebInfo = L._("Jerboas don't drink water. They get all they need from their food which is mostly plants and insects. They have excellent hearing which they use to avoid becoming a meal for nocturnal predators."),
			Description = L._("Eat four food to gain another use of the \"Hop\" ability."),

			Scene = Sprites.Tiles.Jerboa.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.Jerboa.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.Jerboa.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.Jerboa,
			GraphColor = Color4.FromRgbHex(0xD69F6B),
			Animation = Sprites.Tiles.Jerboa.Anim,
			DeathParticleEffect = ParticleEffects.JerboaDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.Jerboa,
			FactPictureCredit = "Nurlan Abenov/iStockphoto",

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.DesertShrub.Tiny,
				Sprites.Tiles.Insects.Tiny,
			},
			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.DesertShrub.Tiny,
				Sprites.Tiles.Insects.Tiny,
			},
			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.DesertShrub.Tiny,
				Sprites.Tiles.Insects.Tiny,
			},
			EatSound = Sounds.GrassEatSmall,
			SecondEatSound = new KeyValuePair<PuzzleTileType, Impeller.ISoundHandle>(Berries, Sounds.SquirrelEatAcorns),
			DeathTimer = 21,
			ComboPointValue = 100,
			CanEatTile = tile => tile.Type == Shrub || tile.Type == Insect,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(Jerboa, 3),
			HintPriority = 1,
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Hop(puzzle, Jerboa, 1)
			),
			AbilityIsValidMove = puzzle => Abilities.HopChecker(puzzle, Jerboa, 1),
			AbilityName = L._("HOP"),
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchMixingAllowed = MatchMixing.None,
			MatchAdvancesGameTimer = true,
			TimeActive = TimeActive.Nocturnal,
			VariantForExtinction = JerboaBurrowed,
		};

		/// <summary>
		/// Nocturnal burrowed form of FennecFox, using burrowed sprites for Scene and SceneTiny and
		/// sharing the BurrowedLemmingDeath effect. FennecFox reads it directly, so it must be
		/// declared above. No CanEatTile here names it.
		/// </summary>
		public static PuzzleTileType FennecFoxBurrowed = new PuzzleTileType
		{
			Name = L._("Fennec Fox"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("A fennec fox can survive for long periods of time with only the water content from its food. They eat mostly animals, reptiles, insects and bird eggs."),

			Scene = Sprites.Tiles.FennecFox.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.FennecFox.BurrowedTiny.Scene,
			SceneDead = Sprites.Tiles.FennecFox.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
			TimeActive = TimeActive.Nocturnal,
		};

		/// <summary>
		/// Nocturnal carnivore eating living Jerboa, but not JerboaBurrowed. It has DeathTimer 30,
		/// no ability, and switches to FennecFoxBurrowed through VariantForExtinction.
		/// </summary>
		public static PuzzleTileType FennecFox = new PuzzleTileType
		{
			Name = L._("Fox"),
			FullName = L._("Fennec Fox"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("A fennec fox can survive for long periods of time with only the water content from its food. They eat mostly animals, reptiles, insects and bird eggs."),

			Scene = Sprites.Tiles.FennecFox.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.FennecFox.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.FennecFox.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.FennecFox,
			GraphColor = Color4.FromRgbHex(0xBC9A80),
			Animation = Sprites.Tiles.FennecFox.Anim,
			DeathParticleEffect = ParticleEffects.FoxDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.FennecFox,
			FactPictureCredit = "Quillo/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenes = new Impeller.Scene[]
			{
				Sprites.Tiles.Jerboa.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 30,
			ComboPointValue = 300,
			CanEatTile = tile => tile.Type == Jerboa && !tile.IsDead,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
			TimeActive = TimeActive.Nocturnal,
			VariantForExtinction = FennecFoxBurrowed
		};

		/// <summary>
		/// Readonly diurnal egg that reuses the snake-egg sprites and the Anaconda food-web icon,
		/// with DeathTimer 6. Unlike HawkEgg and LarkEgg it does not set NeedsParentToHatch.
		/// MonitorLizard reads it directly as its Egg, so it is declared first.
		/// </summary>
		public static readonly PuzzleTileType LizardEgg = new PuzzleTileType
		{
			Name = L._("Monitor Lizard"),
			Role = L._("Carnivore"),
			Scene = Sprites.Tiles.SnakeEgg.Idle,
			SceneDead = Sprites.Tiles.SnakeEgg.Idle,
			SceneTiny = Sprites.Tiles.SnakeEgg.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Anaconda,
			DeathParticleEffect = ParticleEffects.GrassDeath,
			EatsTiles = false,
			DeathTimer = 6,
			TimeActive = TimeActive.Diurnal,
		};

		/// <summary>
		/// Diurnal burrowed form of MonitorLizard. It is the only burrowed variant here that sets a
		/// DeathTimer, with 20. MonitorLizard reads it directly as VariantForExtinction.
		/// </summary>
		public static PuzzleTileType MonitorLizardBurrowed = new PuzzleTileType
		{
			Name = L._("Monitor Lizard"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Monitor lizards are carnivores. Their diet is based on eggs, fish, reptiles, birds and small mammals. Some species occasionally consume fruit. They are found in Africa and all across Asia."),

			Scene = Sprites.Tiles.MonitorLizard.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.MonitorLizard.BurrowedTiny.Scene,
			SceneDead = Sprites.Tiles.MonitorLizard.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
			TimeActive = TimeActive.Diurnal,
			DeathTimer = 20,
		};

		/// <summary>
		/// Diurnal carnivore eating a living Jerboa or JerboaBurrowed. It uses MatchBehavior.Egg
		/// with LizardEgg and ChainLength 3, as Hawk does, but has no ability or OnMatchMade. It
		/// borrows the AnacondaEatMonkeys sound.
		/// </summary>
		public static PuzzleTileType MonitorLizard = new PuzzleTileType
		{
			Name = L._("Lizard"),
			FullName = L._("Monitor Lizard"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Monitor lizards are carnivores. Their diet is based on eggs, fish, reptiles, birds and small mammals. Some species occasionally consume fruit. They are found in Africa and all across Asia."),

			Scene = Sprites.Tiles.MonitorLizard.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.MonitorLizard.Anim.GetFrameAt(0).Scale(AnimTinyScale),
			SceneFoodweb = Sprites.UI.Graph.Icons.MonitorLizard,
			Animation = Sprites.Tiles.MonitorLizard.Anim,
			EatsTiles = true,
			GraphColor = Color4.FromRgbHex(0x7A933A),

			FactPicture = Sprites.UI.Facts.Lizard,
			FactPictureCredit = "Ross Tambling/iStockphoto",

			FoodScenesChallenge1 = new Impeller.Scene[]
			{
				Sprites.Tiles.Jerboa.BurrowedTiny,
			},
			EatSound = Sounds.AnacondaEatMonkeys,
			DeathTimer = 20,
			ChainLength = 3,
			MatchAdvancesGameTimer = true,
			MatchBehavior = MatchBehavior.Egg,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == PuzzleTileTypes.Jerboa || tile.Type == JerboaBurrowed) && !tile.IsDead,
			HintPriority = 0,
			Egg = PuzzleTileTypes.LizardEgg,
			MatchMixingAllowed = MatchMixing.All,
			TimeActive = TimeActive.Diurnal,
			VariantForExtinction = MonitorLizardBurrowed,
		};

		/// <summary>
		/// Readonly egg modelled on HawkEgg, with the hawk-egg sprites, the Hawk food-web icon,
		/// DeathTimer 4 and NeedsParentToHatch. Its own death effect is HawkDeath. HoopoeLark's Egg
		/// reads it directly, and SandCat's CanEatTile accepts it while it is not dead.
		/// </summary>
		public static readonly PuzzleTileType LarkEgg = new PuzzleTileType
		{
			Name = L._("Lark"),
			FullName = L._("Hoopoe Lark"),
			Role = L._("Carnivore"),
			Scene = Sprites.Tiles.HawkEgg.Idle,
			SceneDead = Sprites.Tiles.HawkEgg.Idle,
			SceneTiny = Sprites.Tiles.HawkEgg.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Hawk,
			DeathParticleEffect = ParticleEffects.HawkDeath,
			EatsTiles = false,
			DeathTimer = 4,
			NeedsParentToHatch = true,
		};

		/// <summary>
		/// Bird eating living Shrub or Insect, with MatchBehavior.Egg, LarkEgg and ChainLength 3.
		/// FLY passes HoopoeLark to Fly and FlyChecker, the same pair Hawk uses. OnMatchMade passes
		/// a fixed 3, and MatchMixingAllowed is None. SandCat eats it only while it is alive.
		/// </summary>
		public static PuzzleTileType HoopoeLark = new PuzzleTileType
		{
			Name = L._("Lark"),
			FullName = L._("Hoopoe Lark"),

			Role = L._("Carnivore"),
			Description = L._("Leave a lark next to an egg for it to hatch."),
			FoodwebInfo = L._("The hoopoe lark is found in extreme desert environments. It uses its long bill to dig termites, grasshoppers and other insects out of the sand."),

			Scene = Sprites.Tiles.Lark.Anim.GetFrameAt(0),
			SceneTiny = Sprites.Tiles.Lark.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.Lark,
			Animation = Sprites.Tiles.Lark.Anim,
			EatsTiles = true,
			GraphColor = Color4.FromRgbHex(0x1578AC),

			FactPicture = Sprites.UI.Facts.Lark,
			FactPictureCredit = "Jelle Voskamp/iStockphoto",

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.DesertShrub.Tiny,
				Sprites.Tiles.Insects.Tiny,
			},
			EatSound = Sounds.GrassEatSmall,
			SecondEatSound = new KeyValuePair<PuzzleTileType, Impeller.ISoundHandle>(Berries, Sounds.SquirrelEatAcorns),
			DeathTimer = 25,
			ChainLength = 3,
			MatchAdvancesGameTimer = true,
			MatchBehavior = MatchBehavior.Egg,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == Shrub || tile.Type == Insect) && !tile.IsDead,
			OnMatchMade = (puzzle, tilesEaten) => puzzle.AdjustAbilityUses(HoopoeLark, 3),
			Ability = new PuzzleTileTypeAbility
			(
				puzzle => Abilities.Fly(puzzle, HoopoeLark)
			),
			AbilityIsValidMove = puzzle => Abilities.FlyChecker(puzzle, HoopoeLark),
			AbilityName = L._("FLY"),
			HintPriority = -1,
			Egg = LarkEgg,
			AbilityMaxCharges = 3,
			AbilityProgressUnits = 4,
			MatchMixingAllowed = MatchMixing.None,
			DeathParticleEffect = ParticleEffects.HawkDeath,
		};

		/// <summary>
		/// Nocturnal burrowed form of SandCat with burrowed sprites and the shared
		/// BurrowedLemmingDeath effect. It is declared above SandCat because SandCat reads it
		/// directly as VariantForExtinction.
		/// </summary>
		public static PuzzleTileType SandCatBurrowed = new PuzzleTileType
		{
			Name = L._("Sand Cat"),
			Role = L._("Carnivore"),
			FoodwebInfo = L._("TODO"),

			Scene = Sprites.Tiles.SandCat.Burrowed.Scene,
			SceneTiny = Sprites.Tiles.SandCat.BurrowedTiny.Scene,
			SceneDead = Sprites.Tiles.SandCat.Anim.GetFrameAt(1.0f, AnimationVariants.Death),
			DeathParticleEffect = ParticleEffects.BurrowedLemmingDeath,
			EatsTiles = false,
			TimeActive = TimeActive.Nocturnal,
		};

		/// <summary>
		/// Nocturnal carnivore eating a living HoopoeLark or LarkEgg. Both are declared above,
		/// though inside the predicate order would not matter. Its only food list is for challenge
		/// 2 and shows the lark and the hawk-egg sprite that LarkEgg uses. It switches to
		/// SandCatBurrowed through VariantForExtinction.
		/// </summary>
		public static PuzzleTileType SandCat = new PuzzleTileType
		{
			Name = L._("Sand Cat"),
			FullName = L._("Sand Cat"),

			Role = L._("Carnivore"),
			FoodwebInfo = L._("Sand cats are nocturnal animals. Its diet consists of rodents, insects, birds, lizards and snakes. It likes to hide leftovers of food in the sand."),

			Scene = Sprites.Tiles.SandCat.Anim.GetFrameAt(0),
			SceneDead = Sprites.Tiles.SandCat.Anim.GetFrameAt(5, AnimationVariants.Death),
			SceneTiny = Sprites.Tiles.SandCat.Tiny,
			SceneFoodweb = Sprites.UI.Graph.Icons.SandCat,
			GraphColor = Color4.FromRgbHex(0xE7A65A),
			Animation = Sprites.Tiles.SandCat.Anim,
			DeathParticleEffect = ParticleEffects.FoxDeath,
			EatsTiles = true,

			FactPicture = Sprites.UI.Facts.SandCat,
			FactPictureCredit = "Ian Rudd/iStockphoto",
			MoveCreditsToBottom = true,

			FoodScenesChallenge2 = new Impeller.Scene[]
			{
				Sprites.Tiles.Lark.Tiny,
				Sprites.Tiles.HawkEgg.Tiny,
			},
			EatSound = Sounds.FoxWolfEat,
			DeathTimer = 20,
			ComboPointValue = 300,
			CanEatTile = tile => (tile.Type == HoopoeLark || tile.Type == LarkEgg) && !tile.IsDead,
			HintPriority = 0,
			MatchAdvancesGameTimer = true,
			MatchMixingAllowed = MatchMixing.All,
			TimeActive = TimeActive.Nocturnal,
			VariantForExtinction = SandCatBurrowed,
		};
	}
}

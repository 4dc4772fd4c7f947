using System;
using Impeller;

namespace Game
{
	/// <summary>
	/// One habitat: its art, species, missions, trophies, unlock threshold and callbacks. The six
	/// instances live in EcosystemTypes.
	/// </summary>
	public class EcosystemType
	{
		public LocString Name;

		public Sprite[] GroundSprites;
		public Scene Background;
		public Scene BackgroundHalf;
		public Scene PortraitBackground;
		public Scene PortraitBackgroundHalf;
		public Scene Foreground;
		public Scene PortraitForeground;

		private Scene secondaryBackground;

		/// <summary>
		/// The winter ground, or null when the ecosystem has none.
		/// </summary>
		public Sprite[] SecondaryGroundSprites;

		/// <summary>
		/// The winter background; reads as Background when the ecosystem has none.
		/// </summary>
		public Scene SecondaryBackground
		{
			get { return secondaryBackground ?? Background; }
			set { secondaryBackground = value; }
		}

		public PuzzleTileType[] GraphSpecies;
		private MissionType[] missions;

		/// <summary>
		/// Setting the list also makes this the Ecosystem of every mission in it; nothing else sets
		/// MissionType.Ecosystem, which the puzzle and the menus read.
		/// </summary>
		public MissionType[] Missions
		{
			get { return missions; }
			set
			{
				missions = value;
				foreach (var mission in value)
					mission.Ecosystem = this;
			}
		}
		public Tuple<Sprite, LocString>[] Trophies;

		public Action<IPuzzle, PuzzleTileType, int> OnPointsGained = ((a, b, c) => { });
		public Action<IPuzzle> OnAdvanceGameTimer = (a => { });

		public Scene PolaroidScene;
		public Vector2 PolaroidOffset;

		/// <summary>
		/// Trophies earned across all ecosystems before this one unlocks.
		/// </summary>
		public int TrophiesNeeded;

		/// <summary>
		/// The ground tile of a square, drawn from its top-left corner. The same square always gets
		/// the same frame; transitionProgress (0..1) fades it into the secondary set's frame.
		/// </summary>
		public Scene GetGroundSceneFor(Index2 square, float transitionProgress)
		{
			// A fixed hash of the square, so the pattern looks scattered but never changes between
			// scene builds.
			var hash = (uint)(square.I * 73856093 ^ square.J * 19349663);
			Scene primary = GroundSprites[hash % (uint)GroundSprites.Length];
			if (SecondaryGroundSprites == null || transitionProgress <= 0)
				return primary;

			Scene secondary = SecondaryGroundSprites[hash % (uint)SecondaryGroundSprites.Length];
			if (transitionProgress >= 1)
				return secondary;

			return Scene.Group(primary.WithAlpha(1 - transitionProgress), secondary.WithAlpha(transitionProgress));
		}
	}
}

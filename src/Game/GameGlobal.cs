/*
 * Holds game-wide static settings: an 8 by 8 board of 77 by 80 pixel squares, one shared random
 * generator, cheat flags, and helpers that convert between grid squares and pixel positions. It
 * also keeps in-memory string dictionaries of ecosystem and mission unlock states. IsEcosystemNew
 * and IsMissionNew record the state on the first query for a name, and OpenEcosystem and
 * OpenMission later mark that name "true".
 */
using System;
using System.Collections.Generic;
using Impeller;

namespace Game
{
	static class GameGlobal
	{
		// Graphics
		public static readonly float FingerRadius = 25f; // pixels
		public static readonly Vector2 SquareSize = new Vector2(77, 80);
		/// <summary>
		/// Static initializers run in text order, so SquareSize must stay declared above this line
		/// for SquareRect to get its real size.
		/// </summary>
		public static readonly Rectangle SquareRect = new Rectangle(0, 0, SquareSize.X, SquareSize.Y);
		public static readonly Index2 GridCount = new Index2(8, 8);
		public static readonly Color4 DeadTileColor = Color4.Purple;

		public static readonly RandomGenerator Random = new RandomGenerator();

		// Cheats
		public static readonly Boolean GenerateFakeGraphData = false;
		public static readonly Boolean PseudoLocMode = false;

		public static Vector2 GetTargetResolution(LogicalResolution resolution)
		{
			// The width and height trade places with orientation.
			return resolution.IsPortrait ? new Vector2(800, 1280) : new Vector2(1280, 800);
		}

		public static bool EnableCheatMode = false;

		public static IEnumerable<Index2> AllGridSquares
		{
			get
			{
				// Yields all 64 squares column by column: (0,0), (0,1) … (0,7), then (1,0).
				for(var x = 0; x < GameGlobal.GridCount.I; ++x)
					for(var y = 0; y < GameGlobal.GridCount.J; ++y)
						yield return new Index2(x, y);
			}
		}

		public static Vector2 GetCenterOfSquare(this Index2 square)
		{
			// Scales the index by the square size and adds half a square, so square (2,3) gives
			// (154,240) + (38.5,40) = (192.5,280).
			return GameGlobal.SquareSize * square + GameGlobal.SquareSize * 0.5f;
		}

		public static Index2 GetSquareFromLocation(Vector2 location)
		{
			// The cast truncates toward zero, so (100,170) maps to (1,2), since 100/77 ≈ 1.3 and
			// 170/80 ≈ 2.1.
			return new Index2((Int32)(location.X / GameGlobal.SquareSize.X), (Int32)(location.Y / GameGlobal.SquareSize.Y));
		}

		// ------- Token Dictionaries------- ///
		private static string ecosystemUnlockStates_key = "ecosystemUnlockStates";
		static Dictionary<string, string> ecosystemUnlockStates= new Dictionary<string, string>();
		/// <summary>
		/// The first query for a name only stores the flag it was given and returns false. A name
		/// first seen unlocked is stored as "true" and never reports new. A name first seen locked
		/// reports new once it becomes unlocked, until OpenEcosystem marks it "true".
		/// </summary>
		public static Boolean IsEcosystemNew(EcosystemType ecosystem, Boolean isEcosystemUnlocked)
		{
			if(ecosystemUnlockStates.ContainsKey(ecosystem.Name))
			{
				if(ecosystemUnlockStates[ecosystem.Name] == "true")
					return false;
				else
					return isEcosystemUnlocked;
			}
			else
			{
				// Lower-casing turns "True" into "true", so a name first seen unlocked matches the
				// opened marker.
				ecosystemUnlockStates[ecosystem.Name] = isEcosystemUnlocked.ToString().ToLower();
				return false;
			}
		}
		public static void OpenEcosystem(EcosystemType ecosystem)
		{
			ecosystemUnlockStates[ecosystem.Name] = "true";
			var serializedEcosystemUnlockStates = Amplify.MiniJSON.jsonEncode(ecosystemUnlockStates);
		}

		private static string missionUnlockStates_key = "missionUnlockStates";
		static Dictionary<string, string> missionUnlockStates= new Dictionary<string, string>();
		/// <summary>
		/// Same first-sighting rule as IsEcosystemNew, applied to missions.
		/// </summary>
		public static Boolean IsMissionNew(MissionType mission, Boolean isMissionUnlocked)
		{
			if(missionUnlockStates.ContainsKey(mission.Name))
			{
				if(missionUnlockStates[mission.Name] == "true")
					return false;
				else
					return isMissionUnlocked;
			}
			else
			{
				missionUnlockStates[mission.Name] = isMissionUnlocked.ToString().ToLower();
				return false;
			}
		}
		public static void OpenMission(MissionType mission)
		{
			missionUnlockStates[mission.Name] = "true";
			var serializedMissionUnlockStates = Amplify.MiniJSON.jsonEncode(missionUnlockStates);
		}


		public static void LoadUnlockStatus()
		{
		}

		public static Boolean PlayedDeathSound = false;
	}
}

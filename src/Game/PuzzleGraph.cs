/*
 * Keeps a per-species population history for a puzzle, one list entry per turn, and builds short
 * text observations about it. The constructor creates an empty list for each graph species of the
 * ecosystem and can fill them with random-walk data. Each call to AdvanceTurnAndUpdatePopulations
 * appends the current counts and advances TurnCount. MakeObservation scans the histories for
 * extinctions, unique peaks and long unchanged runs, then passes the candidates to SafeChoice.
 * Turn numbers in the text are formatted for the current language.
 */
using System.Collections.Generic;
using System.Linq;
using Impeller;
namespace Game {
	public sealed class PuzzleGraph {
		public PuzzleGraph(EcosystemType ecosystem) {
			// Set up
			Populations = new Dictionary<PuzzleTileType, List<int>>();
			this.ecosystem = ecosystem;
			foreach (var kind in ecosystem.GraphSpecies) {
				Populations[kind] = new List<int>();
			}
		
			// Fake data if we're testing that option
			if (GameGlobal.GenerateFakeGraphData) {
				// Up to 50 turns
				TurnCount = GameGlobal.Random.NextInt(max:50);
				foreach (var kvp in Populations) {
					kvp.Value.Add(GameGlobal.Random.NextInt(5, 8));
					// Each fake series starts from a random value and moves by -1, 0 or +1 per
					// turn. It stops growing once it hits zero, so a list can be shorter than
					// TurnCount + 1.
					for (int i = 0; i < TurnCount; ++i) {
						if (kvp.Value[kvp.Value.Count - 1] != 0) {
							kvp.Value.Add(GameGlobal.Random.Choice(-1, 0, 1) + kvp.Value[kvp.Value.Count - 1]);
						}
					}
				}
				
				MaximumPopulation = Populations.Values.Select(x => x.Max()).Max();
			}
		}
		
		public readonly Dictionary<PuzzleTileType, List<int>> Populations;
		public int TurnCount { get; private set; }
		public int MaximumPopulation { get; private set; }
		
		public void AdvanceTurnAndUpdatePopulations(IPuzzle puzzle) {
			// Count up everyone
			foreach (var kvp in Populations) {
				// Individuals that exist in the puzzle
				int population = puzzle.GridSquares.Count(
					tup => tup.Item2.HasValue && ! tup.Item2.Value.IsDead && tup.Item2.Value.Type == kvp.Key
				);
				// Extinct variant individuals that exist in the puzzle
				if (kvp.Key.VariantForExtinction.HasValue) {
					population += puzzle.GridSquares.Count(
						tup => tup.Item2.HasValue && ! tup.Item2.Value.IsDead && tup.Item2.Value.Type == kvp.Key.VariantForExtinction.Value
					);
				}
				// Migrating individuals of this species
				population += puzzle.GetMigrationCount(kvp.Key);
				
				
				// If this turn's population is zero, we want to mark that, and also, if the last population was zero it means there's no need to add anything
				if (population == 0) {
					// A zero count after a zero last entry, or after no entries, adds nothing. So
					// [3,0] stays [3,0] while the species remains extinct.
					if ((kvp.Value.Count > 0 ? kvp.Value[kvp.Value.Count - 1] : 0) == 0) {
						continue;
					}
				}
				// Zero out the skipped turns
				if (kvp.Value.Count < TurnCount) {
					// Pads with zeros so that list index equals turn number. For example, [3,0] at
					// TurnCount 5 becomes [3,0,0,0,0], and the new count lands at index 5.
					kvp.Value.AddRange(Enumerable.Repeat(0, TurnCount - kvp.Value.Count));
				}
				
				// Add new data
				kvp.Value.Add(population);
	
				// Update things
				MaximumPopulation = System.Math.Max(MaximumPopulation, population);
			}
			// Advances even when every species was skipped, so later padding accounts for those
			// turns.
			TurnCount += 1;
		}
		
		public Maybe<Observation> MakeObservation() {
			var observations = new List<Observation>();
			
			// Did one go extinct?
			foreach (var kvp in Populations) {
				// Count > 1 leaves out a species whose only entry is zero. The point sits at the
				// last turn, at height zero.
				if (kvp.Value.Count() > 0 && kvp.Value[kvp.Value.Count - 1] == 0 && kvp.Value.Count > 1) {
					observations.Add(new Observation {
						Text = string.Format(L._("The {0} population went\nextinct on the {1} turn."), kvp.Key.Name.ToLower(), AddOrdinal(kvp.Value.Count - 1)),
						GraphPoint = new Index2(kvp.Value.Count - 1, 0)
					});
				}
			}
			
			// Did one reach its max?
			foreach (var kvp in Populations) {
				if (kvp.Value.Count() > 0) {
					var maximumPopulation = kvp.Value.Max();
					// Only a unique maximum counts, so ties such as [4,6,6] produce no peak
					// observation.
					if (kvp.Value.Count(x => x == maximumPopulation) == 1) {
						int index = kvp.Value.IndexOf(maximumPopulation);
						observations.Add(new Observation {
							Text = string.Format(L._("The {0} population peaked\nat {1} on the {2} turn."), kvp.Key.Name.ToLower(), maximumPopulation, AddOrdinal(index)),
							GraphPoint = new Index2(index, maximumPopulation)
						});
					}
				}
			}
			
			// Did one have the same non-zero value for a while?
			foreach (var kvp in Populations) {
				if (kvp.Value.Count() > 0) {
					int lastTurnValueChanged = 0;
					int lastValue = kvp.Value[0];
					
					// A run is reported only when a later change closes it, so a run at the end of
					// the list is never reported. For [2,5,5,5,5,5,5,1], the change at i=7 gives
					// turnSpan 7-1-1=5, and the point is placed at x=1+5/2=3.
					for (int i = 1; i < kvp.Value.Count; ++i) {
						if (lastValue != kvp.Value[i]) {
							// Oop, this value changed
							var turnSpan = i - lastTurnValueChanged - 1;
							if (turnSpan > 4) {
								observations.Add(new Observation {
									Text = string.Format(L._("The {0} population stayed\nat {1} during these {2} turns."), kvp.Key.Name.ToLower(), lastValue, turnSpan),
									GraphPoint = new Index2(lastTurnValueChanged + turnSpan / 2, lastValue)
								});
							}
							
							lastTurnValueChanged = i;
							lastValue = kvp.Value[i];
						}
					}
				}
			}
			
			return GameGlobal.Random.SafeChoice(observations);
		}
		
		/// <summary>
		/// Chooses the formatter from L.CurrentLanguage; any other language throws.
		/// </summary>
		static string AddOrdinal(int num)
		{
			switch (L.CurrentLanguage) {
				case LocalizationLanguage.English:
					return AddOrdinalEnglish(num);
				case LocalizationLanguage.Spanish:
					return AddOrdinalSpanish(num);
				case LocalizationLanguage.Hindi:
					return AddOrdinalHindi(num);
				default:
					throw new System.Exception("Unknown language.");
			}
		}

		static string AddOrdinalEnglish(int num)
		{
			// Checks 11–13 modulo 100 first, so 112 becomes "112th" while 22 becomes "22nd".
			switch(num%100)
			{
				case 11: case 12: case 13:
					return num.ToString() + "th";
			}

			switch(num%10)
			{
				case 1:  return num.ToString() + "st";
				case 2:  return num.ToString() + "nd";
				case 3:  return num.ToString() + "rd";
				default: return num.ToString() + "th";
			}
		}
		
		static string AddOrdinalSpanish(int num)
		{
			return num.ToString() + ".o";
		}
		
		static string AddOrdinalHindi(int num)
		{
			return num.ToString();
		}
		
		/// <summary>
		/// GraphPoint holds x as the turn index and y as the population value.
		/// </summary>
		public class Observation {
			public string Text;
			public Index2 GraphPoint;
		}
		
		readonly EcosystemType ecosystem;
	}
}

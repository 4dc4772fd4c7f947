/*
 * Four predicates take a location paired with an optional tile and return true only when a tile is
 * present and its BombPower equals one fixed value (5, 7, 9 or 11); the location is never read.
 */
using Game.Mission;
using Impeller;
using System;
using Uniblack;
using UnityEngine;

namespace Game {
  public static partial class MissionTypes {
    public static partial class Savannah {
      /// <summary>
      /// An empty cell yields false rather than matching any power.
      /// </summary>
      static Func<Tuple<Index2, Maybe<PuzzleTile>>, bool> isBombPower5 = locationAndTile => {
        return locationAndTile.Item2.WithSome(out var tile) ? tile.BombPower == 5 : false;
      };

      static Func<Tuple<Index2, Maybe<PuzzleTile>>, bool> isBombPower7 = locationAndTile => {
        return locationAndTile.Item2.WithSome(out var tile) ? tile.BombPower == 7 : false;
      };

      static Func<Tuple<Index2, Maybe<PuzzleTile>>, bool> isBombPower9 = locationAndTile => {
        return locationAndTile.Item2.WithSome(out var tile) ? tile.BombPower == 9 : false;
      };

      /// <summary>
      /// Power 11 matches only this check; 10 or 12 match none of the four.
      /// </summary>
      static Func<Tuple<Index2, Maybe<PuzzleTile>>, bool> isBombPower11 = locationAndTile => {
        return locationAndTile.Item2.WithSome(out var tile) ? tile.BombPower == 11 : false;
      };
    }
  }
}

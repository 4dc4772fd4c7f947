/*
 * Declares four static predicates, each taking a grid index paired with an optional puzzle tile
 * and returning a bool for that cell.
 */
using UnityEngine;
namespace Game {
public static partial class MissionTypes {
public static partial class PelagicZone {

/// <summary>
/// Starts null, so invoking it before it is assigned throws a NullReferenceException; the same
/// holds for the other three.
/// </summary>
private static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<Game.PuzzleTile>>, bool> firstCellCheck;


private static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<Game.PuzzleTile>>, bool> secondCellCheck;


private static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<Game.PuzzleTile>>, bool> thirdCellCheck;


private static System.Func<System.Tuple<Impeller.Index2, Impeller.Maybe<Game.PuzzleTile>>, bool> fourthCellCheck;

}
}
}

using System.Runtime.CompilerServices;

// The tests reach the game's internal classes (PersistenceManager, GameGlobal, MoveChecker).
[assembly: InternalsVisibleTo("Game.Tests")]

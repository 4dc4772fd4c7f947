// Stand-in for the publisher's AmplifyStartupFlow: the start-up state it shares with the game, and the save load.
using System.IO;

public class AmplifyStartupFlow
{
	/// <summary>
	/// Never null: callers read it in constructors.
	/// </summary>
	public static readonly AmplifyStartupFlow Instance = new AmplifyStartupFlow();

	/// <summary>
	/// "english", "spanish" or "hindi", as the language menu sets it.
	/// </summary>
	public static string Language;

	public static string PrevSreenName;

	public bool isForestClearingComplete;

	/// <summary>
	/// Reads the save that PersistenceManager.Save writes (null when there is none) and hands it to
	/// PersistenceManager.LoadWithString; done at once.
	/// </summary>
	public void LoadGameDataAsync()
	{
		var path = Path.Combine(Impeller.Global.Platform.InternalSavePath, "save.dat");
		Game.PersistenceManager.LoadWithString(File.Exists(path) ? File.ReadAllText(path) : null);
	}
}

/*
 * Loads the title track once, through Global.Platform, on first use.
 */
using Impeller;

public static class Music
{
	public static readonly IMusicHandle Title = Global.Platform.LoadMusic("Music/Title.ogg");
}

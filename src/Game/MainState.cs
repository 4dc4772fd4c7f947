/*
 * Startup state: loads save data in its constructor, shows the menu background, and on its first
 * update moves on to ecosystem selection. When fake graph data is enabled, it opens a graph for a
 * random mission instead.
 */
using System.Linq;
using Impeller;
using Impeller.Content;

namespace Game
{
    public sealed class MainState :
        IProgramState
    {
        bool saveDataLoaded;

        public MainState()
        {
            // The flag is set right after Load returns, so the first Update already transitions.
            PersistenceManager.Load();
            this.saveDataLoaded = true;
        }

        Scene IProgramState.BuildScene(InputMethod inputMethod, LogicalResolution resolution)
        {
            if (resolution.IsPortrait)
            {
                return Sprites.Menus.BackgroundPortrait.Scene.Translate(-Resolutions.GetHalfOffset(resolution)).Translate(Resolutions.HalfMinOffset(resolution));
            }
            // The iPad3 landscape background gets an extra -104 shift in y.
            if (resolution == Resolutions.iPad3)
            {
                return Sprites.Menus.BackgroundLandscape.Scene.Translate(0, -104, 0).Translate(Resolutions.HalfMinOffset(resolution));
            }
            return Sprites.Menus.BackgroundLandscape.Scene.Translate(Resolutions.HalfMinOffset(resolution));
        }

        void LoadGameDataComplete()
        {
            UnityEngine.Debug.Log(" Main State LoadGameDataComplete:");
            // Sets the same flag the constructor sets.
            this.saveDataLoaded = true;
        }
        
        ProgramStateCommand IProgramState.Update(double elapsedTime)
        {
            if (this.saveDataLoaded)
            {
                if (GameGlobal.GenerateFakeGraphData)
                {
                    var ecosystem = GameGlobal.Random.Choice(EcosystemTypes.All);
                    // Skip(3) leaves the first three missions of the randomly chosen ecosystem out
                    // of the draw.
                    return ProgramStateCommand.TransitionTo(new GraphState(GameGlobal.Random.Choice(ecosystem.Missions.Skip(3)), new PuzzleGraph(ecosystem), false));
                }
                else
                {
                    return ProgramStateCommand.TransitionTo(new EcosystemSelectState(useAnimations: true, previousEcosystem: null));
                }
            }
            return ProgramStateCommand.Continue();
        }
    }
}

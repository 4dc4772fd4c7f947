/*
 * Pause menu over a running puzzle: a black panel with return and exit buttons whose callbacks
 * only set flags, which Update turns into a transition. Returning resumes the same PuzzleState
 * instance that was passed in, and exiting opens level selection for the given ecosystem.
 */
namespace Game
{
    using System;
    using Impeller;
    using Impeller.Content;

    public sealed class PauseState : IProgramState
    {
        /// <summary>
        /// Kept so it can be resumed, and asked for its mission on exit.
        /// </summary>
        readonly PuzzleState gameToReturnTo;
        readonly EcosystemType ecosystemToExitTo;
        bool returnToGame;
        bool exitToMenu;

        public PauseState(PuzzleState gameToReturnTo, EcosystemType ecosystemToExitTo)
        {
            this.gameToReturnTo = gameToReturnTo;
            this.ecosystemToExitTo = ecosystemToExitTo;
        }

        Scene IProgramState.BuildScene(Impeller.InputMethod inputMethod, Impeller.LogicalResolution logicalResolution)
        {
            var returnToGameButton = Scene.RectangleWithBorder(400, 100, Color4.Black, Color4.White, borderThickness: 2).AddAtCenter(
                Scene.Text(L._("RETURN TO GAME"), L.GetFont(FontType.TitleLarge), TextSettings.None, 1024)
                );
            var exitToMenuButton = Scene.RectangleWithBorder(400, 100, Color4.Black, Color4.White, borderThickness: 2).AddAtCenter(
                Scene.Text(L._("EXIT TO MENU"), L.GetFont(FontType.TitleLarge), TextSettings.None, 1024)
                );

            // A back press acts the same as the Return to Game button.
            var scene = Scene.Group(
                    Scene.RectangleFilled(1280, 752, Color4.Black).AddAtCenter(
                    Scene.Column(AlignHorizontally.Center, 10,
                        Scene.Text(L._("PAUSED"), L.GetFont(FontType.TitleLarge), TextSettings.None, 1024),
                        new TouchButtonWidget(returnToGameButton, returnToGameButton, () => { this.returnToGame = true; }).Scene,
                        new TouchButtonWidget(exitToMenuButton, exitToMenuButton, () => { this.exitToMenu = true; }).Scene,
                        Scene.EventHandler<BackPressedEvent>((e) => { this.returnToGame = true; })
                    ))
                );

            return scene;
        }

        ProgramStateCommand IProgramState.Update(double elapsedTime)
        {
            // Return is checked first, so it wins if both flags are set in the same frame.
            if (this.returnToGame)
            {
                return ProgramStateCommand.TransitionTo(this.gameToReturnTo, new ExitTransition(Direction.Down, 0.5f));
            }
            if (this.exitToMenu)
            {
                // Level selection opens without the trophy card and turned to the mission that was
                // paused.
                return ProgramStateCommand.TransitionTo(new LevelSelectState(this.ecosystemToExitTo, playTrophyUnlockAnimation: false, previousMission: this.gameToReturnTo.GetMissionType()), new ExitTransition(Direction.Down, 0.5f));
            }
            return ProgramStateCommand.Continue();
        }
    }
}

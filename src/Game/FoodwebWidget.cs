/*
 * Builds the food web panel for a mission, in a landscape and a portrait layout, and passes
 * organism selections to a callback supplied by the caller. Both scene properties build a new
 * group on every read. Each group holds the mission's food web diagram with Action_SelectOrganism
 * wired as its selection handler, the title text, and an update handler. In landscape, a card is
 * drawn through a dynamic scene that reads currentCard inside its lambda. Selecting an organism
 * logs a boundary event and then calls the callback.
 */
using Impeller;
using System;

namespace Game
{

    sealed class FoodwebWidget : IWidget
    {
        private static readonly double CardSwapAnimationDuration = 0.4;
        /// <summary>
        /// Point where the card's center is placed in the landscape layout.
        /// </summary>
        private static readonly Vector2 CardSwapAnimationCenter = new Vector2(225f, 113f);
        private readonly MissionType mission;
        private readonly Action<PuzzleTileType> onOrganismSelected;
        /// <summary>
        /// Card drawn next to the food web in landscape. It starts as the instructions card and is
        /// read through the dynamic scene built in Scene.
        /// </summary>
        private Scene currentCard;
        private Scene currentCardPortrait;

        /// <summary>
        /// Creates a FoodwebWidget based on the target mission.
        /// </summary>
        /// <param name="mission">The mission whose food web we are to build.</param>
        public FoodwebWidget(MissionType mission, Action<PuzzleTileType> onOrganismSelected)
        {
            this.mission = mission;
            this.onOrganismSelected = onOrganismSelected;
            currentCard = CreateInstructionsCard();
            currentCardPortrait = CreateInstructionsCardPortrait();
        }

        /// <inheritdoc />
        public Scene Scene
        {
            get
            {
                // Reads currentCard inside the lambda instead of capturing its value when Scene is
                // read.
                var card = Scene.Dynamic(() =>
                {
                    return currentCard.Center()
                                      .Translate(CardSwapAnimationCenter);
                });

                var text = Scene.Column(AlignHorizontally.Center, 0,
                    Scene.Text(L._("FOOD WEB"), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
                         .Scale(0.6f)
                         .WithColor(Color4.Black),
                    Scene.Text(mission.Ecosystem.Name.ToUpper(), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
                         .Scale(0.45f)
                         .WithColor(Color4.Black));

                // Landscape passes false to BuildFoodweb and offsets the diagram to (36, 232). The
                // title column is centered, then moved to (326, 688).
                var foodweb = Scene.Group(
                    this.mission.BuildFoodweb(Action_SelectOrganism, false).Translate(36, 232, 0),
                    text.Center().Translate(326, 688, 0)
                );

                return Scene.Group(
                    Scene.EventHandler<UpdateEvent>(OnUpdate),
                    foodweb,
                    card);
            }
        }
        public Scene PortraitScene
        {
            get
            {
                // Portrait passes true to BuildFoodweb and puts the title and ecosystem name on
                // one line joined by " - ". The instructions sit as plain text below instead of on
                // a separate card.
                var food = Scene.Group(
                    this.mission.BuildFoodweb(Action_SelectOrganism, true).Translate(62, 0, 0),
                    Scene.Text((string)L._("FOOD WEB") + " - " + (string)mission.Ecosystem.Name.ToUpper(), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
                     .Scale(0.6f)
                     .WithColor(Color4.Black)
                     .Center().Translate(302, -5, 0),
                    Scene.Text(L._("Select an organism from the food web to see more about it."), L.GetFont(FontType.GraphSmall), TextSettings.None, 1024)
                         .Scale(0.5f)
                         .WithColor(Color4.Black)
                         .Center().Translate(295, 332, 0)
                );

                return Scene.Group(
                    Scene.EventHandler<UpdateEvent>(OnUpdate),
                    food
                    );
            }
        }

        private void OnUpdate(UpdateEvent e)
        {

        }

        private Scene CreateInstructionsCard()
        {
            string text = L._("Select an organism from the food web to see more about it.");
            // Text wraps at 720 before it is scaled by 0.5. The -0.1 z offset separates the text
            // from the card sprite it is centered on.
            var instructionsText = Scene.Text(text, L.GetFont(FontType.GraphLarge), TextSettings.AlignCenter, 720)
                .Scale(.5f)
                .WithColor(Color4.Black)
                .WithAlpha(0.9f)
                .Translate(0, 0, -.1f);

            return Sprites.UI.Graph.FactCard.Scene
                .AddAtCenter(instructionsText);
        }

        private Scene CreateInstructionsCardPortrait()
        {
            return Scene.Empty;
        }

        /// <summary>
        /// Logs a "readingStart" boundary event tagged with the organism's name, then passes the
        /// tile type to the callback given to the constructor.
        /// </summary>
        private void Action_SelectOrganism(PuzzleTileType tileType)
        {
            Gsl.LogBoundaryEvent("readingStart", "close", "text", tileType.Name);
            onOrganismSelected(tileType);
        }
    }
}

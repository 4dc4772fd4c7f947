// Stand-in for the publisher's CanvasUI exit prompt: there is no panel, so the prompt is logged and the answer is yes.
namespace CanvasUI
{
	using UnityEngine;

	public class CanvasUIController
	{
		public static CanvasUIController instance = new CanvasUIController();

		public void activateExitPanel()
		{
			Debug.Log("Exit the game?");
			Application.Quit();
		}
	}
}

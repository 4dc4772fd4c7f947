// Stand-in for Unity's UI event system (UnityEngine.EventSystems): the type only; it routes no events.
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}

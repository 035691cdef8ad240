// Stands in for the Unity engine's UnityEngine.EventSystems: the event system of the UI (the start
// plays the pointer's part, so it only holds the current one).
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
		public static EventSystem current;
	}
}

// Stands in for the Unity engine's UnityEngine.EventSystems: the scripts only import the namespace
// (the start plays the pointer's part), so it holds the one type, empty.
namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

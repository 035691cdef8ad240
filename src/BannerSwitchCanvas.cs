using UnityEngine;

/// <summary>
/// Shown over the menu banner's place while the menu banner changes networks; hidden in the game
/// and on the screens without a banner.
/// </summary>
public class BannerSwitchCanvas : MonoBehaviour
{
	public static GameObject ui = null;

	public static void setup ()
	{
		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Banner Switch Canvas");
		ui.SetActive (false);
	}

	/// <summary>
	/// Lies over the active screen, so it does not become the current canvas.
	/// </summary>
	public static void activate ()
	{
		ui.SetActive (true);
	}
}

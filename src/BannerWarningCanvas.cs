using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The note beside a shown banner (menu or in-game) that the banner can be removed.
/// </summary>
public class BannerWarningCanvas : MonoBehaviour
{
	public static GameObject ui = null;

	static Text bannerWarningText;

	public static void setup ()
	{
		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Banner Warning Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out bannerWarningText, "Banner Warning Text");
		ui.SetActive (false);
	}

	/// <summary>
	/// Lies over the active screen, so it does not become the current canvas.
	/// </summary>
	public static void activate ()
	{
		updateTranslation ();
		ui.SetActive (true);
	}

	public static void updateTranslation ()
	{
		bannerWarningText.text = Translation.current.removeBanner ();
	}
}

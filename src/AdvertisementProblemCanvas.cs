using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shown when an advertisement failed to load; the refresh button requests the failed ads again
/// and returns to the screen that was active.
/// </summary>
public class AdvertisementProblemCanvas : MonoBehaviour
{
	/// <summary>
	/// The failure message AdMob gives when the network could not be reached.
	/// </summary>
	const string adMobNetworkErrorMessage = "Network Error";

	public static GameObject ui = null;
	public static GameObject prevCanvas = null;

	static Text captionText, messageText, gameSavedLocallyText;

	public static void setup ()
	{
		GameObject imageUi;
		SceneUtils.tryToFindMandatoryNamedObject (out imageUi, "Advertisement Problem Canvas Image");
		imageUi.SetActive (false);

		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Advertisement Problem Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out captionText, "Advertisement Problem Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out messageText, "Advertisement Problem Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out gameSavedLocallyText, "Advertisement Problem Game Saved Text");

		ui.SetActive (false);
	}

	public static void activateAndSetReturnCanvas (GameObject returnCanvas, bool gameProgressWasSavedLocally)
	{
		captionText.text = Translation.current.advertisementProblem ();
		messageText.text = isNetworkError () ? Translation.current.networkError () : Translation.current.possibleAccountError ();
		gameSavedLocallyText.text = gameProgressWasSavedLocally ? Translation.current.gameAndProfileSavedLocally () : string.Empty;
		prevCanvas = returnCanvas;
		TopLevelLogic.setActiveCanvas (ui);
	}

	static bool isNetworkError ()
	{
		return (GoogleMobileAdsScript.bannerLoadState == AdMobLoadState.failedToLoad && GoogleMobileAdsScript.bannerLoadingFailedMsg == adMobNetworkErrorMessage)
			|| (GoogleMobileAdsScript.interstitialLoadState == AdMobLoadState.failedToLoad && GoogleMobileAdsScript.interstitialLoadingFailedMsg == adMobNetworkErrorMessage);
	}

	public void on_RefreshAdvertisementButton_Click ()
	{
		// Each request resets its load state, so the failure no longer brings this screen back
		// until a new request fails.
		if (GoogleMobileAdsScript.bannerLoadState == AdMobLoadState.failedToLoad)
			GoogleMobileAdsScript.requestBanner ();
		if (GoogleMobileAdsScript.interstitialLoadState == AdMobLoadState.failedToLoad)
			GoogleMobileAdsScript.requestInterstitial ();
		if (!AdBuddizScript.noError ())
			AdBuddizScript.setup ();

		TopLevelLogic.setActiveCanvas (prevCanvas);
	}
}

using UnityEngine;
using AdNetworks;

/// <summary>
/// AppBrain: an interstitial and an offer wall (the main menu's first and second more-apps
/// buttons). Neither is part of the in-game sequence, so closing them chains nothing. Update retries
/// a failed load, so the script must sit on a scene object.
/// </summary>
public class AppBrainScript : MonoBehaviour {

	const string networkName = "AppBrain";
	/// <summary>
	/// Seconds to wait after a failed load before Update starts another one.
	/// </summary>
	const int reloadAttemptIntervalAfterError = 30;

	enum AdState {
		NotLoaded, Loaded, Loading, Error
	}

	static AdNetworkAd interstitial;
	static AdNetworkAd offerWall;
	static AdState interstitialState;
	static AdState offerWallState;

	static float timeSinceLastInterstitialLoadAttempt;
	static float timeSinceLastOfferWallLoadAttempt;

	public static void setup()
	{
		interstitial = new AdNetworkAd (networkName, "Interstitial");
		offerWall = new AdNetworkAd (networkName, "Offer Wall");
		startLoadInterstitial ();
		startLoadOfferWall ();
	}

	static void startLoadInterstitial()
	{
		interstitialState = AdState.Loading;
		interstitial.load (
			() => { interstitialState = AdState.Loaded; },
			(error) => { interstitialState = AdState.Error; timeSinceLastInterstitialLoadAttempt = 0; });
	}

	static void startLoadOfferWall()
	{
		offerWallState = AdState.Loading;
		offerWall.load (
			() => { offerWallState = AdState.Loaded; },
			(error) => { offerWallState = AdState.Error; timeSinceLastOfferWallLoadAttempt = 0; });
	}

	// Update is called once per frame
	void Update () {
		if (interstitialState == AdState.Error) {
			timeSinceLastInterstitialLoadAttempt += Time.deltaTime;
			if (timeSinceLastInterstitialLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadInterstitial ();
			}
		}

		if (offerWallState == AdState.Error) {
			timeSinceLastOfferWallLoadAttempt += Time.deltaTime;
			if (timeSinceLastOfferWallLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadOfferWall ();
			}
		}
	}

	public static bool tryToShowInterstitial()
	{
		if (interstitialState == AdState.Loaded) {
			// The shown ad is used up; the close handler loads the next one.
			interstitialState = AdState.NotLoaded;
			interstitial.show (startLoadInterstitial);
			TopLevelLogic.resetInterstitialTimer ();
			return true;
		}
		return false;
	}

	public static void showOfferWall()
	{
		if (offerWallState == AdState.Loaded) {
			offerWallState = AdState.NotLoaded;
			offerWall.show (startLoadOfferWall);
			TopLevelLogic.resetInterstitialTimer ();
		}
	}

}

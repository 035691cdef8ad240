/*
 * Keeps one Audience Network interstitial loaded through a small state machine. setup creates the
 * ad, binds its callbacks and starts the first load. The callbacks move the state to Loaded, Error
 * or TimeoutAfterShow, and Update counts down and reloads from the last two. Showing is allowed
 * only in Loaded, and closing a shown ad can continue TopLevelLogic's interstitial sequence.
 */
using UnityEngine;
using AudienceNetwork;

public class FacebookAdsScript : MonoBehaviour {

	const string interstitialID = "YOUR_AUDIENCE_NETWORK_PLACEMENT_ID";

	const int reloadInterstitialIntervalAfterShow = 2;
	const int reloadInterstitialIntervalAfterError = 30;

	static InterstitialAd interstitial;

	enum AdState {
		NotLoaded, Loaded, Loading, Error, TimeoutAfterShow
	}
	static AdState interstitialState;
	static string interstitialErrorString;

	/// <summary>
	/// Seconds until the next load. It is set to 30 after a failure and 2 after a close, and Update
	/// lowers it by the frame time.
	/// </summary>
	static float nextInterstitialLoadAttemptCountDown = 0;

	static FacebookAdsScript singleton;

	void Awake()
	{
		if (singleton == null) {
			singleton = this;
		} else {
			TopLevelLogic.LogErrorMustBeOnlyOne ("FacebookAdsScript");
		}
	}

	public static void setup()
	{
		interstitial = new InterstitialAd(interstitialID);
		// Needs the singleton that Awake sets.
		interstitial.Register (singleton.gameObject);
		interstitial.InterstitialAdDidLoad = () => {onInterstitialAdDidLoad();};
		interstitial.InterstitialAdDidFailWithError = (error) => {onInterstitialAdDidFailWithError(error);};
		interstitial.InterstitialAdWillLogImpression = () => {onInterstitialAdWillLogImpression();};
		interstitial.InterstitialAdDidClick = () => {onInterstitialAdDidClick();};
		interstitial.InterstitialAdDidClose = () => {onInterstitialAdDidClose();};
		startLoadInterstitial ();
	}
		
	// Update is called once per frame
	void Update () {
		// There is nothing to do until setup has created the ad.
		if (interstitial == null) {
			return;
		}

		if (interstitialState == AdState.Error ||
			interstitialState == AdState.TimeoutAfterShow) {
			nextInterstitialLoadAttemptCountDown -= Time.deltaTime;
			// Example: after a close the value is 2, so at 60 frames per second the reload starts
			// after about 120 frames; the new Loading state then stops the countdown.
			if (nextInterstitialLoadAttemptCountDown <= 0) {
				startLoadInterstitial ();
			}
		}
	}

	static void startLoadInterstitial()
	{
		interstitialState = AdState.Loading;
		// Clears the message of the previous failure.
		interstitialErrorString = null;
		interstitial.LoadAd ();
	}

	static bool isInterstitialLoadError()
	{
		return interstitialState == AdState.Error;
	}

	static void onInterstitialAdDidLoad()
	{
		interstitialState = AdState.Loaded;
		interstitialErrorString = null;
	}

	static void onInterstitialAdDidFailWithError(string error)
	{
		interstitialState = AdState.Error;
		interstitialErrorString = error;
		nextInterstitialLoadAttemptCountDown = reloadInterstitialIntervalAfterError;
	}

	static void onInterstitialAdWillLogImpression()
	{
		
	}

	static void onInterstitialAdDidClick()
	{

	}

	static void onInterstitialAdDidClose()
	{
		// The state leaves Loaded here, so the same ad cannot be shown again before the reload.
		interstitialState = AdState.TimeoutAfterShow;
		nextInterstitialLoadAttemptCountDown = reloadInterstitialIntervalAfterShow;
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	public static bool isInterstitialAvailable()
	{
		return interstitialState == AdState.Loaded;
	}

	public static bool showInterstitialIfAvailable()
	{
		// The state stays Loaded while the ad is on screen, until the close callback changes it.
		if (interstitialState == AdState.Loaded) {
			interstitial.Show ();
			TopLevelLogic.resetInterstitialTimer ();
			return true;
		}
		return false;
	}

}

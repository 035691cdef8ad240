using UnityEngine;
using AdNetworks;

/// <summary>
/// AdBuddiz: an interstitial (the in-game sequence and the main menu's second static ad button) and
/// a video. Update retries a failed load, so the script must sit on a scene object.
/// </summary>
public class AdBuddizScript : MonoBehaviour {

	const string networkName = "AdBuddiz";
	/// <summary>
	/// Seconds to wait after a failed load before Update starts another one.
	/// </summary>
	const int reloadAttemptIntervalAfterError = 30;

	enum AdState {
		NotLoaded, Loaded, Loading, Error
	}

	static AdNetworkAd interstitial;
	static AdNetworkAd video;
	static AdState interstitialState;
	static AdState videoState;

	static float timeSinceLastInterstitialLoadAttempt;
	static float timeSinceLastVideoLoadAttempt;

	/// <summary>
	/// The last load failure other than having no ad to give; null while there is none. A successful
	/// load clears it.
	/// </summary>
	static string lastError;

	public static void setup()
	{
		interstitial = new AdNetworkAd (networkName, "Interstitial");
		video = new AdNetworkAd (networkName, "Video");
		startLoadInterstitial ();
		startLoadVideo ();
	}

	static void startLoadInterstitial()
	{
		interstitialState = AdState.Loading;
		interstitial.load (onInterstitialLoaded, onInterstitialFailedToLoad);
	}

	static void startLoadVideo()
	{
		videoState = AdState.Loading;
		video.load (onVideoLoaded, onVideoFailedToLoad);
	}

	// Update is called once per frame
	void Update () {
		if (interstitialState == AdState.Error) {
			timeSinceLastInterstitialLoadAttempt += Time.deltaTime;
			if (timeSinceLastInterstitialLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadInterstitial ();
			}
		}

		if (videoState == AdState.Error) {
			timeSinceLastVideoLoadAttempt += Time.deltaTime;
			if (timeSinceLastVideoLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadVideo ();
			}
		}
	}

	static void onInterstitialLoaded()
	{
		interstitialState = AdState.Loaded;
		lastError = null;
	}

	static void onInterstitialFailedToLoad(string error)
	{
		interstitialState = AdState.Error;
		timeSinceLastInterstitialLoadAttempt = 0;
		registerError (error);
	}

	static void onVideoLoaded()
	{
		videoState = AdState.Loaded;
		lastError = null;
	}

	static void onVideoFailedToLoad(string error)
	{
		videoState = AdState.Error;
		timeSinceLastVideoLoadAttempt = 0;
		registerError (error);
	}

	static void registerError(string error)
	{
		// Having no ad to give is not an error: TopLevelLogic shows the advertisement problem screen
		// while noError is false.
		if (error != AdNetworkAd.noFill) {
			lastError = error;
		}
	}

	/// <summary>
	/// A closed ad is reloaded at once and, inside a sequence, triggers the next ad.
	/// </summary>
	static void onInterstitialClosed()
	{
		startLoadInterstitial ();
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	static void onVideoClosed()
	{
		startLoadVideo ();
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	public static bool noError()
	{
		return lastError == null;
	}

	public static bool isInterstitialAvailable()
	{
		return interstitialState == AdState.Loaded;
	}

	public static bool showInterstitialIfAvailable()
	{
		if (interstitialState == AdState.Loaded) {
			// The shown ad is used up; the close handler loads the next one.
			interstitialState = AdState.NotLoaded;
			interstitial.show (onInterstitialClosed);
			TopLevelLogic.resetInterstitialTimer ();
			return true;
		}
		return false;
	}

	public static bool isVideoAvailable()
	{
		return videoState == AdState.Loaded;
	}

	public static void playVideoIfAvailable()
	{
		if (videoState == AdState.Loaded) {
			videoState = AdState.NotLoaded;
			video.show (onVideoClosed);
			TopLevelLogic.resetInterstitialTimer ();
		}
	}

}

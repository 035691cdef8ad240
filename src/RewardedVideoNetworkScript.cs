using UnityEngine;
using AdNetworks;

/// <summary>
/// What Unity Ads and AdColony have in common: a video and a rewarded video, with a daily rewarded
/// video counted in the network's PlayerProfile counter. Each network derives with itself as
/// TNetwork, so each keeps its own static state. Update retries a failed load, so the script must
/// sit on a scene object.
/// </summary>
public class RewardedVideoNetworkScript<TNetwork> : MonoBehaviour {

	public const uint rewardForVideoWatch = 50;
	static string networkName;
	/// <summary>
	/// The network's daily counter in PlayerProfile, by reference: the counter is a struct, and
	/// loading a profile replaces it.
	/// </summary>
	protected delegate ref RewardedAdsCounter CounterReference();
	static CounterReference dailyRewardCounter;
	/// <summary>
	/// Seconds to wait after a failed load before Update starts another one.
	/// </summary>
	const int reloadAttemptIntervalAfterError = 60;

	enum AdState {
		NotLoaded, Loaded, Loading, Error
	}

	static AdNetworkAd video;
	static AdNetworkAd rewardedVideo;
	static AdState videoState;
	static AdState rewardedVideoState;

	static float timeSinceLastVideoLoadAttempt;
	static float timeSinceLastRewardedVideoLoadAttempt;

	protected static void setupNetwork(string name, CounterReference counter)
	{
		networkName = name;
		dailyRewardCounter = counter;
		video = new AdNetworkAd (networkName, "Video");
		rewardedVideo = new AdNetworkAd (networkName, "Rewarded Video");
		startLoadVideo ();
		startLoadRewardedVideo ();
	}

	static void startLoadVideo()
	{
		videoState = AdState.Loading;
		video.load (
			() => { videoState = AdState.Loaded; },
			(error) => { videoState = AdState.Error; timeSinceLastVideoLoadAttempt = 0; });
	}

	static void startLoadRewardedVideo()
	{
		rewardedVideoState = AdState.Loading;
		rewardedVideo.load (
			() => { rewardedVideoState = AdState.Loaded; },
			(error) => { rewardedVideoState = AdState.Error; timeSinceLastRewardedVideoLoadAttempt = 0; });
	}

	// Update is called once per frame
	void Update () {
		if (videoState == AdState.Error) {
			timeSinceLastVideoLoadAttempt += Time.deltaTime;
			if (timeSinceLastVideoLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadVideo ();
			}
		}

		if (rewardedVideoState == AdState.Error) {
			timeSinceLastRewardedVideoLoadAttempt += Time.deltaTime;
			if (timeSinceLastRewardedVideoLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadRewardedVideo ();
			}
		}
	}

	/// <summary>
	/// A closed video is reloaded at once and, inside a sequence, triggers the next ad.
	/// </summary>
	static void onVideoClosed()
	{
		startLoadVideo ();
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	static void onRewardedVideoClosed()
	{
		startLoadRewardedVideo ();
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	public static bool isVideoAvailable()
	{
		return videoState == AdState.Loaded;
	}

	public static bool isRewardedVideoAvailable()
	{
		return rewardedVideoState == AdState.Loaded;
	}

	public static bool isRewardedOrUnrewardedVideoAvailable()
	{
		return isRewardedVideoAvailable () || isVideoAvailable ();
	}

	public static bool isDailyRewardAvailable()
	{
		return dailyRewardCounter ().isAllowedToShowRewardedAd ();
	}

	public static bool isDailyRewardedVideoAvailable()
	{
		return isDailyRewardAvailable () && isRewardedOrUnrewardedVideoAvailable ();
	}

	public static void playVideoIfAvailable()
	{
		if (videoState == AdState.Loaded) {
			// The shown video is used up; the close handler loads the next one.
			videoState = AdState.NotLoaded;
			video.show (onVideoClosed);
			TopLevelLogic.resetInterstitialTimer ();
		}
	}

	public static void playRewardedVideoIfAvailable()
	{
		if (rewardedVideoState == AdState.Loaded) {
			rewardedVideoState = AdState.NotLoaded;
			rewardedVideo.show (onRewardedVideoClosed);
			TopLevelLogic.resetInterstitialTimer ();
		}
	}

	public static void playRewardedOrUnrewardedVideoIfAvailable()
	{
		if (isRewardedVideoAvailable ()) {
			playRewardedVideoIfAvailable ();
		} else {
			playVideoIfAvailable ();
		}
	}

	public static void playDailyRewardedVideoIfAvailable()
	{
		if (!isDailyRewardedVideoAvailable ()) {
			return;
		}

		// As with AppLovin, the counter is bumped and credits are granted before the video is shown.
		dailyRewardCounter ().registerNewRewardedAd ();
		TopLevelLogic.addRewardedVideoCreditsAndShowNotification (rewardForVideoWatch);

		// Cleared so that closing this video does not chain into the next ad of an in-game sequence.
		TopLevelLogic.isInGameInterstitialSequence = false;
		playRewardedOrUnrewardedVideoIfAvailable ();
	}

}

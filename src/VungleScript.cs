using UnityEngine;
using AdNetworks;

/// <summary>
/// Vungle: a video (the in-game video offer and, with AdColony, the main menu's first video button
/// with its daily reward). Update retries a failed load, so the script must sit on a scene object.
/// </summary>
public class VungleScript : MonoBehaviour {

	public const uint rewardForVideoWatch = 50;
	const string networkName = "Vungle";
	/// <summary>
	/// Seconds to wait after a failed load before Update starts another one.
	/// </summary>
	const int reloadAttemptIntervalAfterError = 60;

	enum AdState {
		NotLoaded, Loaded, Loading, Error
	}

	static AdNetworkAd video;
	static AdState videoState;

	static float timeSinceLastVideoLoadAttempt;

	public static void setup()
	{
		video = new AdNetworkAd (networkName, "Video");
		startLoadVideo ();
	}

	static void startLoadVideo()
	{
		videoState = AdState.Loading;
		video.load (
			() => { videoState = AdState.Loaded; },
			(error) => { videoState = AdState.Error; timeSinceLastVideoLoadAttempt = 0; });
	}

	// Update is called once per frame
	void Update () {
		if (videoState == AdState.Error) {
			timeSinceLastVideoLoadAttempt += Time.deltaTime;
			if (timeSinceLastVideoLoadAttempt >= reloadAttemptIntervalAfterError) {
				startLoadVideo ();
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

	public static bool isVideoAvailable()
	{
		return videoState == AdState.Loaded;
	}

	public static bool isDailyRewardAvailable()
	{
		return PlayerProfile.vungleRewardedAdsCounter.isAllowedToShowRewardedAd ();
	}

	public static bool isDailyRewardedVideoAvailable()
	{
		return isDailyRewardAvailable () && isVideoAvailable ();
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

	public static void playDailyRewardedVideoIfAvailable()
	{
		if (!isDailyRewardedVideoAvailable ()) {
			return;
		}

		// As with AppLovin, the counter is bumped and credits are granted before the video is shown.
		PlayerProfile.vungleRewardedAdsCounter.registerNewRewardedAd ();
		TopLevelLogic.addRewardedVideoCreditsAndShowNotification (rewardForVideoWatch);

		// Cleared so that closing this video does not chain into the next ad of an in-game sequence.
		TopLevelLogic.isInGameInterstitialSequence = false;
		playVideoIfAvailable ();
	}

}

/*
 * Wraps the AppLovin SDK for one scene object. setup initializes the SDK, names this object as the
 * receiver of its string events, and starts loading an interstitial and a rewarded video. The
 * SDK's events arrive in onAppLovinEventReceived, which reloads an ad after it is hidden and marks
 * a failed load as Error. Update then retries each failed load once 60 seconds have passed. The
 * public queries ask the SDK directly whether an ad is ready, and the play methods show whichever
 * type is ready and reset the interstitial timer in TopLevelLogic.
 */
using UnityEngine;

public class AppLovinScript : MonoBehaviour {

	public const uint rewardForVideoWatch = 50;
	const int reloadAttemptIntervalfterError = 60;

	/// <summary>
	/// Set by the first Awake. setup reads its game object name, so Awake must run before setup.
	/// </summary>
	static AppLovinScript singleton;

	enum AdState {
		NotLoaded, Loaded, Loading, Error
	}
	static AdState interstitialState;
	static AdState rewardedVideoState;

	static float timeSinceLastInterstitialLoadAttempt;
	static float timeSinceLastRewardedVideoLoadAttempt;

	void Awake()
	{
		if (singleton == null) {
			singleton = this;
		} else {
			TopLevelLogic.LogErrorMustBeOnlyOne ("AppLovinScript");
		}
	}

	public static void setup()
	{
		AppLovin.InitializeSdk ();
		// Events are delivered by object name, so they reach onAppLovinEventReceived on this
		// object.
		AppLovin.SetUnityAdListener (singleton.gameObject.name);
		startLoadInterstitial ();
		startLoadRewardedVideo ();
	}

	//イベント発生時のメソッドはUnity Event Listener 名:メソッド名　で設定する必要あり

	static void startLoadInterstitial()
	{
		interstitialState = AdState.Loading;
		AppLovin.PreloadInterstitial ();
	}

	static void startLoadRewardedVideo()
	{
		rewardedVideoState = AdState.Loading;
		AppLovin.LoadRewardedInterstitial ();
	}

	// Update is called once per frame
	void Update () {

		// This return comes before both retry checks, so while the interstitial is NotLoaded the
		// rewarded-video retry is not counted either.
		if (interstitialState == AdState.NotLoaded) {
			return;
		}

		if (interstitialState == AdState.Error) {
			timeSinceLastInterstitialLoadAttempt += Time.deltaTime;
			// Starting the load sets the state to Loading, which stops this counter; it goes back
			// to zero only when the next failure event arrives.
			if (timeSinceLastInterstitialLoadAttempt >= reloadAttemptIntervalfterError) {
				startLoadInterstitial ();
			}
		}

		if (rewardedVideoState == AdState.Error) {
			timeSinceLastRewardedVideoLoadAttempt += Time.deltaTime;
			if (timeSinceLastRewardedVideoLoadAttempt >= reloadAttemptIntervalfterError) {
				startLoadRewardedVideo ();
			}
		}
	}

	public static bool isInterstitialAvailable()
	{
		return AppLovin.HasPreloadedInterstitial ();
	}

	public static bool showInterstitialIfAvailable()
	{
		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial();
			TopLevelLogic.resetInterstitialTimer ();
			return true;
		}
		return false;
	}

	public static bool isRewardedVideoAvailable(){
		return AppLovin.IsIncentInterstitialReady ();
	}

	public static bool isDailyRewardAvailable(){
		return PlayerProfile.appLovinRewardedAdsCounter.isAllowedToShowRewardedAd ();
	}

	public static bool isRewardedVideoOrInterstitialAvailable()
	{
		return  isRewardedVideoAvailable () || isInterstitialAvailable ();
	}

	public static bool isDailyRewardedVideoAvailable()
	{
		// True only when the daily counter still allows a rewarded ad and at least one ad of
		// either type is ready.
		return isDailyRewardAvailable () && isRewardedVideoOrInterstitialAvailable ();
	}

	public static void playRewardedVideoIfAvailable()
	{
		if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
			TopLevelLogic.resetInterstitialTimer ();
		}
	}

	public static void playDailyRewardedVideoIfAvailable()
	{
		if (!isDailyRewardedVideoAvailable ()) {
			return;
		}
					
		// Credits are granted and the counter is registered before anything is shown, so the
		// reward does not depend on how playback ends.
		PlayerProfile.appLovinRewardedAdsCounter.registerNewRewardedAd ();
		TopLevelLogic.addRewardedVideoCreditsAndShowNotification (rewardForVideoWatch);

		TopLevelLogic.isInGameInterstitialSequence = false; //not wanted to invode interstital after Daily Reward video
		playRewardedVideoOrInterstitial ();
	}

	/// <summary>
	/// 0 means an interstitial is tried first and 1 means a rewarded video is tried first; each
	/// branch stores which type it attempted. Example: starting from 0 with an interstitial ready,
	/// one is shown and the value becomes 1, and the next call shows a rewarded video if one is
	/// ready and returns to 0. When the preferred type is not ready the other is tried; if neither
	/// is ready, nothing is shown and the value stays the same.
	/// </summary>
	static byte rewardedAndUnrewardedVideosOrder = 0;

	public static void playRewardedVideoOrInterstitial()
	{
		if (rewardedAndUnrewardedVideosOrder == 0) { //wanted to play interstitial
			if (isInterstitialAvailable ()) { //interstitial available, interstitial played
				showInterstitialIfAvailable ();

				rewardedAndUnrewardedVideosOrder = 1;
			} else { //interstitial not available, rewarded available, 
				//because in 100% cases interstitial not available when rewarded available, but veryfy that anyway
				playRewardedVideoIfAvailable();

				rewardedAndUnrewardedVideosOrder = 0;
			}
		} else { //rewarded were played
			if (isRewardedVideoAvailable ()) { //interstitial not available, rewarded available, rewarded played
				//because in 100% cases never can happened
				playRewardedVideoIfAvailable ();

				rewardedAndUnrewardedVideosOrder = 0;
			} else { //interstitial not available, rewarded available, interstitial played
				//because in 100% cases interstitial not available when rewarded available, but veryfy that anyway
				showInterstitialIfAvailable ();

				rewardedAndUnrewardedVideosOrder = 1;
			}
		}

	}

	void onAppLovinEventReceived(string ev) {
		// Event names are matched by substring and checked in this order; an event that matches
		// none of them is ignored.
		if (ev.Contains ("HIDDENINTER")) {
			startLoadInterstitial ();
			if (TopLevelLogic.isInGameInterstitialSequence) {
				TopLevelLogic.showStaticInterstitialFromSequence ();
			}
		} else if (ev.Contains ("LOADINTERFAILED")) {
			// Update starts counting from zero toward the 60-second retry.
			interstitialState = AdState.Error;
			timeSinceLastInterstitialLoadAttempt = 0;
		} else if (ev.Contains ("LOADREWARDEDFAILED")) {
			rewardedVideoState = AdState.Error;
			timeSinceLastRewardedVideoLoadAttempt = 0;
		} else if (ev.Contains ("HIDDENREWARDED")) {
			startLoadRewardedVideo ();
			if (TopLevelLogic.isInGameInterstitialSequence) {
				TopLevelLogic.showStaticInterstitialFromSequence ();
			}
		}
	}

}

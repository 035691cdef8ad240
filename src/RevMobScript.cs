using System.Collections.Generic;
using UnityEngine;

public class RevMobScript : MonoBehaviour, IRevMobListener {

	public const uint rewardForVideoWatch = 50;
	static bool forceBannerRefresh = true;
	/// <summary>
	/// Seconds between forced banner recreations while forceBannerRefresh is set.
	/// </summary>
	static float bannerRefreshTimeSeconds = 30;

	static float bannerRefreshCountdown;

	/// <summary>
	/// Banner height as a fraction of screen height, with width 6.4 times the height. Example: a
	/// 1100 px tall screen gives a 100 px high, 640 px wide banner.
	/// </summary>
	const float bannerHeightRelativeToScreenHeight = 0.09090909f;
	const float bannerWidthRelativeToHeight = 6.4f;

	const string fullscreenId = "Fullscreen";
	const string videoId = "Interstitial Video";
	const string rewardedVideoId = "Rewarded Video";
	const string bannerId = "Banner";

	const int reloadInterstitialIntervalAfterError = 30; //ad load attempt after error happened
	/// <summary>
	/// Seconds after a fullscreen is shown before the sequence is advanced in case no close event
	/// arrives.
	/// </summary>
	const float nextInterstitsalTimeOut = 5; //to be sure that revmob won't invoke two fullscreens together

	static readonly Dictionary<string,string> appIds = new Dictionary<string,string> 
	{{ "Android", "YOUR_REVMOB_ANDROID_APP_ID" },
		{ "IOS","YOUR_REVMOB_IOS_APP_ID" }};

	static RevMob revmob;
	static RevMobFullscreen fullscreen;
	static RevMobFullscreen video;
	static RevMobFullscreen rewardedVideo;
	static RevMobPopup popup;
	static RevMobLink link;
	static RevMobBanner banner;
	public static RevMobAdState fullscreenState;
	public static RevMobAdState videoState;
	public static RevMobAdState rewardedVideoState;
	public static RevMobAdState bannerState;

	static float timeSinceLastInterstitialLoadAttempt;
	static float timeSinceLastVideoLoadAttempt;
	static float timeSinceLastRewardedVideoLoadAttempt;

	static bool pendingCloseFullscreen = false;
	static float pendingNextInterstitsalTimer = 0;

	public static void setup(){
		// Listener callbacks go to the object named by this string, not necessarily this
		// component.
		revmob = RevMob.Start (appIds, "TopLevelLogic");
	}

	//Метод выполняется после вызова setup (session/start) сервера и установления сессии между сервером и сdk.
	public void SessionIsStarted() {
	}
	//Метод выполняется при не установлении сессии между сервером и сdk.
	public void SessionNotStarted(string message) {

	}

	// Update is called once per frame
	void Update () {
		if (revmob == null) {
			return;
		}

		// Fallback: if no close event clears the flag within 5 seconds, the sequence is advanced
		// from here.
		if (pendingCloseFullscreen) {
			pendingNextInterstitsalTimer += Time.deltaTime;
			if (pendingNextInterstitsalTimer >= nextInterstitsalTimeOut) {
				pendingCloseFullscreen = false;
				if (TopLevelLogic.isInGameInterstitialSequence) {
					TopLevelLogic.showStaticInterstitialFromSequence ();
				}
			}
		}

		if (banner != null && forceBannerRefresh) {
			bannerRefreshCountdown -= Time.deltaTime;
			if (bannerRefreshCountdown <= 0) {
				// Recreating the banner replaces the old instance; showBanner then restarts the
				// countdown.
				loadBanner ();
				showBanner ();
			}
		}
	}

	public static void showFullScreenIfAvailable()
	{
		if (!isFullscreenAvailable ()) {
			return;
		}
		revmob.ShowFullscreen();
		TopLevelLogic.resetInterstitialTimer ();
		// Blocks further fullscreens until the close event or the 5-second timeout clears the
		// flag.
		pendingCloseFullscreen = true;
		pendingNextInterstitsalTimer = 0;
	}

	private static void loadBanner()
	{
		if (revmob == null) {
			return;
		}

		if (banner != null) {
			// The old banner is hidden before being replaced so two never show at once.
			banner.Hide (); //на всякий случай при важных изменениях баннера
		}

		float bannerHeight = Screen.height * bannerHeightRelativeToScreenHeight;
		float bannerWidth = bannerHeight * bannerWidthRelativeToHeight;
		// Centres the banner horizontally; with a 640 px banner on a 1080 px screen, x is 220.
		float x = (Screen.width - bannerWidth) * 0.5f;

		banner = revmob.CreateBanner (
			RevMob.Position.BOTTOM_CENTER, (int)x, 0, (int)bannerWidth, (int)bannerHeight);
	}

	public static bool isBannerVisible()
	{
		// Means only that a banner object exists, not that its ad has loaded.
		return !(banner == null);
	}

	public static void showBanner()
	{
		if (banner == null) {
			loadBanner ();
		}
		if (banner != null) {
			GameCanvas.resetFrameRateCheckingIfRequired ();
			banner.Show();
			if (forceBannerRefresh) {
				bannerRefreshCountdown = bannerRefreshTimeSeconds;
			}
		}
	}

	public static void hideBanner()
	{
		if (banner == null) {
			return;
		}
		banner.Hide();
		bannerState = RevMobAdState.NotReady;
		// Dropping the reference lets the next showBanner create a new banner.
		banner = null;
	}

	//Method performed after loading the ad.
	public void AdDidReceive(string revMobAdType) {
		switch (revMobAdType) {
		case fullscreenId:
			fullscreenState = RevMobAdState.Ready;
			break;
		case videoId:
			videoState = RevMobAdState.Ready;
			break;
		case rewardedVideoId:
			rewardedVideoState = RevMobAdState.Ready;
			break;
		case bannerId:
			bannerState = RevMobAdState.Ready;
			break;
		}
	}

	//Method performed when an ad is not loaded, due to low fill rate, server not started etc.
	public void AdDidFail(string revMobAdType) {
		switch (revMobAdType) {
		case fullscreenId:
			fullscreenState = RevMobAdState.Error;
			timeSinceLastInterstitialLoadAttempt = 0;
			break;
		case videoId:
			videoState = RevMobAdState.Error;
			timeSinceLastVideoLoadAttempt = 0;
			break;
		case rewardedVideoId:
			rewardedVideoState = RevMobAdState.Error;
			timeSinceLastRewardedVideoLoadAttempt = 0;
			break;
		case bannerId:
			bannerState = RevMobAdState.Error;
			break;
		}
	}

	//Method performed when the ad is displayed in the application.
	public void AdDisplayed(string revMobAdType) {
	}

	//Method performed when the user clicks on an ad.
	public void UserClickedInTheAd(string revMobAdType) {
	}

	//Method performed when the ad is closed.
	private static void reloadAdvertisement(string revMobAdType) {
		bool isFullscreenClosed = false;
		switch (revMobAdType) {
		case fullscreenId:
			isFullscreenClosed = true;
			break;
		case bannerId:
			showBanner ();
			break;
		}
		// The sequence advances only when a fullscreen closes while still pending, so a later
		// Update timeout cannot chain it a second time.
		if (isFullscreenClosed && pendingCloseFullscreen) {
			pendingCloseFullscreen = false;
			if (TopLevelLogic.isInGameInterstitialSequence) {
				TopLevelLogic.showStaticInterstitialFromSequence ();
			}
		}
	}

	public void UserClosedTheAd(string revMobAdType) {
		reloadAdvertisement(revMobAdType);
	}

	//Method performed when Video is loaded and is ready to display in the app.
	public void VideoLoaded() {
	}

	//Method performed when Video is NOT completely loaded.
	public void VideoNotCompletelyLoaded() {
	}

	//Method performed when Video is starting.  
	public void VideoStarted() {
	}

	//Method performed when video has finished.  
	public void VideoFinished() {
	}

	//Method performed when a rewarded Video is loaded and is ready to display in the app.
	public void RewardedVideoLoaded() {
	}

	//Method performed when a rewarded Video is NOT completely loaded.
	public void RewardedVideoNotCompletelyLoaded() {
	}

	//Method performed when a rewarded video is starting.
	public void RewardedVideoStarted() {
	}

	//Method performed when a rewarded video has finished.  
	public void RewardedVideoFinished() {
	}

	//Method performed when a rewarded video video as completed.  
	public void RewardedVideoCompleted() {
	}

	//RevMob displays a video ad before the rewarded video ad.
	public void RewardedPreRollDisplayed() {
	}

	public void InstallDidReceive(string message) {
	}

	public void InstallDidFail(string message) {
	}

	//Sent just before the notification of the EULA is shown. 
	public void EulaIsShown() {
	}

	//Sent when the user taps the 'Confirm' button on the notification of the EULA.
	public void EulaAccepted() {

	}

	//Sent when the notification of the EULA is closed without the user have touched in the 'Confirm' button.
	public void EulaRejected() {

	}

	public static bool isFullscreenAvailable()
	{
		// Depends only on the pending flag; fullscreenState is not checked.
		return !pendingCloseFullscreen;
	}

	public static bool isVideoAvailable()
	{
		return videoState == RevMobAdState.Ready;
	}

	public static bool isRewardedVideoAvailable()
	{
		return rewardedVideoState == RevMobAdState.Ready;
	}

}

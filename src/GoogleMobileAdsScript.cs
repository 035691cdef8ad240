/*
 * Manages one AdMob banner and one interstitial through static state. setup marks ads as supported
 * and enabled, requests a banner unless the player profile disables menu banners, and requests an
 * interstitial. Each request destroys the previous ad object, builds a new one with event
 * handlers, sets its state to undefined and loads it with the keyword list. The load handlers
 * record success or failure. A failure other than "No fill" is retried at once, up to five times,
 * before the code gives up, and a closed interstitial is replaced by a fresh request.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class GoogleMobileAdsScript : MonoBehaviour
{
	public static bool adsEnabled;
	public static bool adsSupported;
	public static GoogleMobileAdsScript singleton;
	/// <summary>
	/// Desired banner visibility. handleBannerLoaded applies it when a load finishes, because the
	/// show and hide calls do nothing before then.
	/// </summary>
	public static bool bannerEnabled;
	public static bool bannerClosed;
	private static string[] adKeywords = { "game", "puzzle" }; 

	public static AdSize bannerSize = AdSize.Banner;

	/// <summary>
	/// Stays undefined while a request is in flight; the load handlers set it.
	/// </summary>
	public static AdMobLoadState bannerLoadState = AdMobLoadState.undefined;
	public static AdMobLoadState interstitialLoadState = AdMobLoadState.undefined;

	public string androidBannerId;
	public string androidInterstitialId;
	public string iosBannerId;
	public string iosInterstitialId;
	public AdPosition bannerPosition = AdPosition.Bottom;

	private static BannerView bannerView;
	private static InterstitialAd interstitialAd;
	private static bool isInGameInterstitialSequence;

	const int retryCountBeforeAlert = 5;
	/// <summary>
	/// Drops by one on each retried failure and goes back to five on success or "No fill". Example:
	/// five failures in a row each retry and bring the count from 5 to 0, and the sixth failure
	/// sets failedToLoad and stops.
	/// </summary>
	private static int bannerRequestRetryCount = retryCountBeforeAlert;
	private static int interstitialRequestRetryCount = retryCountBeforeAlert;

	void Awake()
	{
		if (singleton == null) {
			singleton = this;
		} else {
			TopLevelLogic.LogErrorMustBeOnlyOne ("GoogleMobileAdsScript");
		}
	}

	public static void setup(){
		adsSupported = adsEnabled = true;

		if (PlayerProfile.isMenuBannerAdsDisabled ()) {
			bannerEnabled = false;
		} else {
			bannerEnabled = true;
			requestBanner ();
		}

		requestInterstitial ();
	}

	public static void autoDefineBannerSize()
	{
		float screenDiagonal = ScreenUtils.getScreenDiagonalInInches ();

		// Example: 0 gives Banner, a 7-inch diagonal gives Banner and a 10-inch diagonal gives
		// IABBanner.
		if (screenDiagonal == 0) { //недостаточно информации, чтобы определить размер
			bannerSize = AdSize.Banner;
		} else if (screenDiagonal < 8.7f) {
			bannerSize = AdSize.Banner;
		} else {
			bannerSize = AdSize.IABBanner;
		}
	}

	public static void requestBanner()
	{
		if (!adsSupported) {
			return;
		}
			
		// Get Ad Unit ID.
		string adUnitId = singleton.androidBannerId;

		// The size is measured again on every request and is fixed when the BannerView is built.
		autoDefineBannerSize ();

		// Create a banner Ad.
		if (bannerView != null) {
			bannerView.Destroy (); //destroy previous ad for correct size setup
		}
		bannerView = new BannerView (adUnitId, bannerSize, singleton.bannerPosition); //реклама автоматически начинает загружаться при инициации

		// Bind event handler for loading events.
		bannerView.OnAdLoaded += handleBannerLoaded;
		bannerView.OnAdFailedToLoad += handleBannerFailedToLoad;
		bannerView.OnAdOpening += handleBannerOpened;
		bannerView.OnAdClosed += handleBannerClosed;
		bannerView.OnAdLeavingApplication += handleBannerLeftApplication;

		// Load the banner Ad.
		bannerLoadState = AdMobLoadState.undefined;
		bannerView.LoadAd (createAdRequest (adKeywords));
	}

	public static void requestInterstitial()
	{
		if (!adsSupported) {
			return;
		}

		// Get Ad Unit ID.
		string adUnitId = singleton.androidInterstitialId;

		// Create an interstitial.
		if (interstitialAd != null) {
			interstitialAd.Destroy (); //destroy previous ad
		}
		interstitialAd = new InterstitialAd(adUnitId);

		// Bind event handler for loading events.
		interstitialAd.OnAdLoaded += handleInterstitialLoaded;
		interstitialAd.OnAdFailedToLoad += handleInterstitialFailedToLoad;
		interstitialAd.OnAdOpening += handleInterstitialOpened;
		interstitialAd.OnAdClosed += handleInterstitialClosed;
		interstitialAd.OnAdLeavingApplication += handleInterstitialLeftApplication;

		// Load the interstital with the request.
		interstitialLoadState = AdMobLoadState.undefined;
		interstitialAd.LoadAd (createAdRequest (adKeywords));
	}

	private static AdRequest createAdRequest(params string[] keywords)
	{
		AdRequest.Builder requestBuilder = new AdRequest.Builder ();
		// Keywords are added in order; an empty list builds a request with no keywords.
		foreach (string keyword in keywords) {
			requestBuilder.AddKeyword (keyword);
		}
		return requestBuilder.Build ();
	}

	public static void tryToShowBanner()
	{
		// Unlike tryToHideBanner, this also requires adsEnabled.
		if (adsSupported && adsEnabled && bannerView != null && bannerLoadState == AdMobLoadState.successfullyLoaded) {
			bannerView.Show ();
			bannerEnabled = true;
		}
	}

	public static void tryToHideBanner()
	{
		if (adsSupported && bannerView != null && bannerLoadState == AdMobLoadState.successfullyLoaded) {
			bannerView.Hide ();
			bannerEnabled = false;
		}
	}

	public static bool isInterstitialReadyAndEnabled()
	{
		return adsSupported && adsEnabled && interstitialAd != null && interstitialAd.IsLoaded ();
	}

	public static bool tryToShowInterstitial()
	{
		if (isInterstitialReadyAndEnabled ()) {
			interstitialAd.Show ();
			TopLevelLogic.resetInterstitialTimer ();
			return true;
		} else {
			return false;
		}
	}

	public static void handleBannerLoaded(object sender, EventArgs args)
	{
		// A success clears the message left by an earlier failure.
		if (bannerLoadingFailedMsg != null) {
			bannerLoadingFailedMsg = null;
		}

		bannerLoadState = AdMobLoadState.successfullyLoaded;
		bannerRequestRetryCount = retryCountBeforeAlert;
		// Applies the visibility chosen while the banner was loading.
		if (bannerEnabled ) {
			tryToShowBanner ();
		} else {
			tryToHideBanner ();
		}
	}

	public static string bannerLoadingFailedMsg;
	public static void handleBannerFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		bannerLoadingFailedMsg = args.Message;
		// The SDK message is compared as an exact string. A no-fill result is not retried here,
		// and it restores the full retry count.
		if (bannerLoadingFailedMsg == "No fill") {
			bannerLoadState = AdMobLoadState.noFill;
			bannerRequestRetryCount = retryCountBeforeAlert;
		} else if (bannerRequestRetryCount <= 0) {
			bannerLoadState = AdMobLoadState.failedToLoad;
		} else {
			bannerRequestRetryCount--;
			// The retry runs at once, inside the failure callback, with no delay.
			requestBanner ();
		}
	}

	public static void handleBannerOpened(object sender, EventArgs args)
	{
		bannerClosed = false; //used in TopLevelLogic to cancel ad click events, because ad state checking is a little bit laggy

	}

	public static void handleBannerClosed(object sender, EventArgs args)
	{
		bannerClosed = true;
	}

	public static void handleBannerLeftApplication(object sender, EventArgs args)
	{

	}

	public static void handleInterstitialLoaded(object sender, EventArgs args)
	{
		if (interstitialLoadingFailedMsg != null) {
			interstitialLoadingFailedMsg = null;
		}
		interstitialLoadState = AdMobLoadState.successfullyLoaded;
		interstitialRequestRetryCount = retryCountBeforeAlert;
	}

	public static string interstitialLoadingFailedMsg;
	public static void handleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		interstitialLoadingFailedMsg = args.Message;
		// Follows the banner's rule: no fill ends the attempt, and other errors retry until the
		// count is used up.
		if (interstitialLoadingFailedMsg == "No fill") {
			interstitialLoadState = AdMobLoadState.noFill;
			interstitialRequestRetryCount = retryCountBeforeAlert;
		} else if (interstitialRequestRetryCount <= 0) {
			interstitialLoadState = AdMobLoadState.failedToLoad;
		} else {
			interstitialRequestRetryCount--;
			requestInterstitial ();
		}
	}

	public static void handleInterstitialOpened(object sender, EventArgs args)
	{

	}

	public static void handleInterstitialClosing(object sender, EventArgs args)
	{

	}

	public static void handleInterstitialClosed(object sender, EventArgs args)
	{
		// A new interstitial is requested right after the close, so it loads while the sequence
		// continues.
		requestInterstitial ();
		if (TopLevelLogic.isInGameInterstitialSequence) {
			TopLevelLogic.showStaticInterstitialFromSequence ();
		}
	}

	public static void handleInterstitialLeftApplication(object sender, EventArgs args)
	{

	}

}

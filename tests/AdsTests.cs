using System;
using System.IO;
using System.Reflection;
using AdNetworks;
using UnityEngine;
using Xunit;

public class AdsTests : IDisposable
{
	readonly bool adMobAdsEnabled = GoogleMobileAdsScript.adsEnabled;

	public void Dispose()
	{
		AdNetworkAd.networksWithNothingReady.Clear();
		AdNetworkAd.shownAds.Clear();
		GoogleMobileAdsScript.adsEnabled = adMobAdsEnabled;
		PlayerProfile.enableAllAds();
	}

	[Fact]
	public void DailyRewardedVideoGivesItsCreditsUpToTheDailyCountAndNoMore()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Translation.initAllTranslations();
		BottomNotificationCanvas.setup();
		MainMenuCanvas.setup();
		MainMenuCanvas menu = GameObject.Find("Main Menu Canvas").AddComponent<MainMenuCanvas>();
		PlayerProfile.initCypher();
		PlayerProfile.loginToCloudSuccessful = false;
		PlayerProfile.curCreditsCount = 0;
		PlayerProfile.unityAdsRewardedAdsCounter = new RewardedAdsCounter(10);
		AdNetworkAd.shownAds.Clear();

		// With no video ready, the third video button (Unity Ads) gives nothing.
		AdNetworkAd.networksWithNothingReady.Add("Unity Ads");
		UnityAdsScript.setup();
		menu.on_VideoAdButton_Click(3);
		Assert.Equal(0ul, PlayerProfile.curCreditsCount);

		AdNetworkAd.networksWithNothingReady.Clear();
		UnityAdsScript.setup();
		int allowed = PlayerProfile.unityAdsRewardedAdsCounter.allowedRewardedAdPerDay;
		for (int i = 0; i < allowed + 2; i++)
			menu.on_VideoAdButton_Click(3);

		// Every press plays a video; only the day's allowed count of them pays.
		Assert.Equal(allowed + 2, AdNetworkAd.shownAds.Count);
		Assert.Equal((ulong)(allowed * UnityAdsScript.rewardForVideoWatch), PlayerProfile.curCreditsCount);
	}

	[Fact]
	public void InterstitialFallsBackToTheNextNetworkWhenItsOwnHasNoneReady()
	{
		EngineHost.Reset();
		PlayerProfile.enableAllAds();
		PlayerProfile.setInGameVideoAdsDisabled();      // straight to the static interstitials
		PlayerProfile.loginToCloudSuccessful = false;
		AdBuddizScript.setup();
		GoogleMobileAdsScript.adsEnabled = false;       // AdMob has nothing to show
		AdNetworkAd.shownAds.Clear();
		// The sequence starts at its first entry, AdMob's turn, as when the game starts; earlier
		// tests may have moved it on.
		typeof(TopLevelLogic).GetField("interstitialCurStartIndex", BindingFlags.NonPublic | BindingFlags.Static)
			.SetValue(null, 0);

		TopLevelLogic.tryToShowInterstitialAndRequestAnother();

		// AdMob's turn falls back to AdBuddiz, the next network of its fall-back order.
		Assert.Equal("AdBuddiz Interstitial", AdNetworkAd.shownAds[0]);
	}
}

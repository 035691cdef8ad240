/*
 * Drives the screens through their button handlers after TestGame brings the program to the cloud
 * login screen, then checks TopLevelLogic.currentCanvas and the texts shown. It covers skipping
 * and doing the cloud login, the ad problem screen for network and other load failures, and the
 * bottom notification queue. It also covers achievement reporting once logged in and the camera
 * view shifted for the in-game banner. Dispose logs out and restores the unlocked difficulty
 * level, since some tests change both.
 */
using System;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;
using static TestGame;

public class ScreensTests : IDisposable
{
	/// <summary>
	/// Read when xunit makes the instance for a test, so Dispose can put the level back afterwards.
	/// </summary>
	readonly byte unlockedDifficultyLevel = PlayerProfile.unlockedDifficultyLevel;

	public void Dispose()
	{
		PlayerProfile.loginToCloudSuccessful = false;
		PlayerProfile.unlockedDifficultyLevel = unlockedDifficultyLevel;
	}

	[Fact]
	public void SkippingCloudLoginGoesToMainMenuWithoutLogin()
	{
		startToCloudLogin();

		component<CloudLoginCanvas>().on_SkipLoginButton_Click();

		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.False(PlayerProfile.loginToCloudSuccessful);
	}

	[Fact]
	public void LoggingInToCloudRunsSynchronization()
	{
		startToCloudLogin();

		component<CloudLoginCanvas>().on_LoginToCloudButton_Click();

		// Login succeeds at once and shows the synchronization screen, whose result needs the
		// following frames.
		Assert.True(PlayerProfile.loginToCloudSuccessful);
		Assert.Equal(SynchronizationCanvas.ui, TopLevelLogic.currentCanvas);
		// The saved games answer a frame after each request.
		EngineHost.RunFrames(10);
		// No profile in the cloud yet: the local one is uploaded and the synchronization succeeds.
		Assert.Equal(Translation.current.synchronizationSuccessful(), SynchronizationCanvas.synchronizationResultText.text);
		component<SynchronizationCanvas>().on_SynchronizationOkButton_Click();
		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void FailedAdLoadShowsProblemScreenAndRefreshReturns()
	{
		startToCloudLogin();
		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		PlayerProfile.enableAllAds();

		// The failure message decides the text shown: this one gives networkError, while the
		// banner test's other message gives possibleAccountError.
		GoogleMobileAdsScript.interstitialLoadingFailedMsg = "Network Error";
		GoogleMobileAdsScript.interstitialLoadState = AdMobLoadState.failedToLoad;
		EngineHost.RunFrame();

		Assert.Equal(AdvertisementProblemCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(Translation.current.networkError(), GameObject.Find("Advertisement Problem Text").GetComponent<UnityEngine.UI.Text>().text);

		component<AdvertisementProblemCanvas>().on_RefreshAdvertisementButton_Click();
		EngineHost.RunFrame();

		// The interstitial is requested again (and loads), so the screen does not come back.
		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(AdMobLoadState.successfullyLoaded, GoogleMobileAdsScript.interstitialLoadState);
	}

	[Fact]
	public void FailureOtherThanNetworkTellsOfPossibleAccountError()
	{
		startToCloudLogin();
		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		PlayerProfile.enableAllAds();

		GoogleMobileAdsScript.bannerLoadingFailedMsg = "Internal error";
		GoogleMobileAdsScript.bannerLoadState = AdMobLoadState.failedToLoad;
		EngineHost.RunFrame();

		Assert.Equal(AdvertisementProblemCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(Translation.current.possibleAccountError(), GameObject.Find("Advertisement Problem Text").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void NotificationsAreShownInOrderOneAtATime()
	{
		startToCloudLogin();
		var text = GameObject.Find("Bottom Notification Text").GetComponent<UnityEngine.UI.Text>();

		// With two messages queued at once, the first shows immediately and the queue length
		// counts it along with the waiting one.
		BottomNotificationCanvas.addMessage("first");
		BottomNotificationCanvas.addMessage("second");
		Assert.True(BottomNotificationCanvas.ui.activeSelf);
		Assert.Equal("first", text.text);
		Assert.Equal(2, BottomNotificationCanvas.getMessageQueueLength());

		// A message stays about 5 seconds, 150 frames at 30 a second: at 140 frames the first is
		// still shown, by 160 the second is.
		EngineHost.RunFrames(140);      // under 5 seconds
		Assert.Equal("first", text.text);
		EngineHost.RunFrames(20);
		Assert.Equal("second", text.text);
		Assert.Equal(1, BottomNotificationCanvas.getMessageQueueLength());

		// 160 more frames end the second message, and the canvas hides once the queue is empty.
		EngineHost.RunFrames(160);
		Assert.False(BottomNotificationCanvas.ui.activeSelf);
		Assert.Equal(0, BottomNotificationCanvas.getMessageQueueLength());
	}

	[Fact]
	public void AchievementsAreReportedOnceLoggedInAndMarkedSubmitted()
	{
		startToCloudLogin();
		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		// The private flags are cleared through reflection so that no level achievement counts as
		// submitted when the test starts.
		typeof(PlayerProfile).GetField("achievementsLevelsBitFlags", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0ul);
		PlayerProfile.unlockedDifficultyLevel = 3;

		// Not logged in: nothing is reported.
		AchievementsMenagement.setPossibleNewAchievement();
		// 0 names the first level not yet submitted; -1 later means none is left.
		Assert.Equal(0, PlayerProfile.findFirstNotSubmittedLevelAchievements());

		PlayerProfile.loginToCloudSuccessful = true;
		SynchronizationCanvas.setupSaveGameSupport();
		AchievementsMenagement.setPossibleNewAchievement();

		Assert.Equal(-1, PlayerProfile.findFirstNotSubmittedLevelAchievements());
		int levelReports = 0;
		// The achievements recorded by PlayGamesPlatform are counted by ids containing LEVEL;
		// three are expected with level 3 unlocked.
		foreach (string id in PlayGamesPlatform.Instance.achievements.Keys)
			if (id.Contains("LEVEL"))
				levelReports++;
		Assert.Equal(3, levelReports);
	}

	[Fact]
	public void InGameBannerLeavesRoomAtTheBottomOfTheView()
	{
		EngineHost.Reset();
		Camera camera = Camera.main;
		// Points one orthographicSize below and above the camera along z are the view's bottom and
		// top edges, which the asserts read as screen y.
		Vector3 bottom = camera.transform.position - new Vector3(0f, 0f, camera.orthographicSize);
		Vector3 top = camera.transform.position + new Vector3(0f, 0f, camera.orthographicSize);

		CameraViewFieldAdjuster.setFieldDependingOnInGameBanner(true);

		// The view's former bottom edge now stands a banner's height (50 dp) above the screen's.
		Assert.Equal(50f * Screen.dpi / 160f, camera.WorldToScreenPoint(bottom).y, 2);
		Assert.Equal(Screen.height, camera.WorldToScreenPoint(top).y, 2);

		// Turning the banner off puts the bottom edge back at screen y 0.
		CameraViewFieldAdjuster.setFieldDependingOnInGameBanner(false);
		Assert.Equal(0f, camera.WorldToScreenPoint(bottom).y, 2);
	}
}

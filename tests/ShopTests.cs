/*
 * Runs the shop, credit-earning, sharing and rating screens after TestGame brings the program to
 * the main menu, pressing their buttons and yes-dialogs and then checking PlayerProfile's credits,
 * unlocks and ad flags. Dispose puts those profile fields, the Tapjoy balance and the Twitter
 * tokens back to their starting values, so the next test begins without credits, unlocks or
 * rewards already taken.
 */
using System;
using TapjoyUnity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

/// <summary>The shop, earning credits, sharing with friends and rating the game.</summary>
public class ShopTests : IDisposable
{
	public void Dispose()
	{
		Tapjoy.balance = 0;
		PlayerProfile.enableAllAds();
		PlayerProfile.curCreditsCount = 0;
		PlayerProfile.unlockedDifficultyLevel = 0;
		PlayerProfile.rewardedRateButtonPressed = false;
		// Both publication dates are replaced with a default Date and the Twitter tokens cleared,
		// undoing what the sharing test records.
		PlayerProfile.rewardedFacebookPublicationDate = new Date();
		PlayerProfile.rewardedTwitterPublicationDate = new Date();
		PlayerProfile.twitterAccessTokenResponse = null;
		ShareWithFriendsCanvas.twitterRequestTokenResponse = null;
	}

	[Fact]
	public void ShopSpendsCreditsOnAFeatureOnlyWhenTheyCoverItsPrice()
	{
		startToMainMenu();
		PlayerProfile.enableAllAds();
		PlayerProfile.unlockedDifficultyLevel = 0;
		// Credits are the ad-removal price plus 5000, so 5000 remain after buying it, which is
		// less than the next stage's price that the second purchase then tries.
		PlayerProfile.curCreditsCount = PurchasesCanvas.removeInGameStaticAdsPrice + 5000;
		component<MainMenuCanvas>().on_MainMenuShopButton_Click();

		component<PurchasesCanvas>().on_RemoveInGameStaticAdsButton_Click();
		component<YesNoDialogCanvas>().on_YesButton_Click();
		Assert.True(PlayerProfile.isInGameStaticAdsDisabled());
		Assert.Equal(5000ul, PlayerProfile.curCreditsCount);

		// The next stage costs 10000: the yes changes nothing.
		component<PurchasesCanvas>().on_UnlockNextStageButton_Click();
		component<YesNoDialogCanvas>().on_YesButton_Click();
		Assert.Equal(0, PlayerProfile.unlockedDifficultyLevel);
		Assert.Equal(5000ul, PlayerProfile.curCreditsCount);
		// A refused purchase leaves the shop screen shown.
		Assert.Equal(PurchasesCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void BuyingTheNextStageLowersTheQuotedPriceOfAllLevels()
	{
		startToMainMenu();
		PlayerProfile.unlockedDifficultyLevel = 0;
		// Exactly the next stage's price, so the purchase goes through and leaves nothing.
		PlayerProfile.curCreditsCount = PurchasesCanvas.unlockNextStagePrice;
		component<MainMenuCanvas>().on_MainMenuShopButton_Click();

		component<PurchasesCanvas>().on_UnlockNextStageButton_Click();
		component<YesNoDialogCanvas>().on_YesButton_Click();
		Assert.NotEqual(0, PlayerProfile.unlockedDifficultyLevel);
		// After the purchase, the button text must quote the recomputed all-levels price between "
		// - " and a space.
		Assert.Contains(" - " + PurchasesCanvas.getUnlockAllLevelsAndGalleryPrice() + " ",
			GameObject.Find("Unlock All Levels And Gallery Button Text").GetComponent<Text>().text);
	}

	[Fact]
	public void UnpaidStorePurchaseAddsNothingWhileTapjoyCreditsAreTakenOverOnRefresh()
	{
		startToMainMenu();
		PlayerProfile.curCreditsCount = 0;
		component<MainMenuCanvas>().on_MainMenuEarnCreditButton_Click();

		// This store purchase isn't paid, so credits stay 0 and the bottom notification shows
		// purchaseError.
		component<EarnCreditsCanvas>().on_BuyCreditsButton_Click(0);
		Assert.Equal(0ul, PlayerProfile.curCreditsCount);
		Assert.Equal(Translation.current.purchaseError(), GameObject.Find("Bottom Notification Text").GetComponent<Text>().text);

		Tapjoy.balance = 700;       // offers completed on the Tapjoy side
		// Refreshing moves the Tapjoy balance into the profile's credits within one frame and
		// leaves Tapjoy at 0, so the same balance is not taken twice.
		component<EarnCreditsCanvas>().on_EarnCreditsRefreshCreditsCountButton_Click();
		EngineHost.RunFrame();
		Assert.Equal(700ul, PlayerProfile.curCreditsCount);
		Assert.Equal(0, Tapjoy.balance);
	}

	[Fact]
	public void SharingOnFacebookAndTwitterPaysEachOnceAWeek()
	{
		startToMainMenu();
		PlayerProfile.curCreditsCount = 0;
		component<MainMenuCanvas>().on_ShareWithFriendsButton_Click();
		var share = component<ShareWithFriendsCanvas>();

		// Both shares go in one go; Twitter then needs its PIN screen before it pays.
		share.on_ShareByFacebookButton_Click();
		share.on_ShareByTwitterButton_Click();
		EngineHost.RunFrames(2);
		// Twitter asks for the PIN shown on its authorisation page.
		Assert.Equal(TwitterPINInputCanvas.ui, TopLevelLogic.currentCanvas);
		// A refused PIN, with no token kept yet, leaves the screen open with a message.
		int messages = BottomNotificationCanvas.getMessageQueueLength();
		GameObject.Find("Twitter PIN Input Field").GetComponent<InputField>().text = "wrong";
		component<TwitterPINInputCanvas>().on_submitButton_Click();
		EngineHost.RunFrames(3);
		Assert.Equal(TwitterPINInputCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(messages + 1, BottomNotificationCanvas.getMessageQueueLength());
		// An accepted PIN closes the screen, and the two shares together pay 2000 credits.
		GameObject.Find("Twitter PIN Input Field").GetComponent<InputField>().text = "1234567";
		component<TwitterPINInputCanvas>().on_submitButton_Click();
		EngineHost.RunFrames(3);
		Assert.Equal(ShareWithFriendsCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(2000ul, PlayerProfile.curCreditsCount);

		// A second round in the same week pays nothing, and no rewarded publications are left.
		share.on_ShareByFacebookButton_Click();
		share.on_ShareByTwitterButton_Click();
		EngineHost.RunFrames(3);
		Assert.Equal(2000ul, PlayerProfile.curCreditsCount);
		Assert.Equal(0, PlayerProfile.availableRewardedPublicationsCount());
	}

	[Fact]
	public void RatingTheGamePaysOnceFromTheFourthLevelOn()
	{
		startToMainMenu();
		PlayerProfile.curCreditsCount = 0;
		PlayerProfile.rewardedRateButtonPressed = false;
		PlayerProfile.unlockedDifficultyLevel = 0;
		var menu = component<MainMenuCanvas>();

		// At unlocked level 0 the rate button pays nothing.
		menu.on_MainMenuRateThisAppButton_Click();
		Assert.Equal(0ul, PlayerProfile.curCreditsCount);

		PlayerProfile.unlockedDifficultyLevel = 4;
		// From level 4 the first press pays rateRewardAmountCredits and the second adds nothing.
		menu.on_MainMenuRateThisAppButton_Click();
		menu.on_MainMenuRateThisAppButton_Click();
		Assert.Equal((ulong)PlayerProfile.rateRewardAmountCredits, PlayerProfile.curCreditsCount);
	}
}

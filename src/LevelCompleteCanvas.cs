/*
 * Shows the level-complete panel on top of the game between levels.
 * activateBeforeContinueToNextLevel fills the caption, leaderboard availability, the rate prompt
 * and the music video buttons for the next level. It then switches on the game's interaction
 * blocker and the panel directly, without TopLevelLogic.setActiveCanvas, and the continue button
 * switches both off again. firstShownVideoIndex, set while filling the buttons, links each video
 * button to its url.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleteCanvas : MonoBehaviour 
{
	const int videoButtonCount = 5;

	public static GameObject ui = null;
	public static GameObject prevCanvas = null;

	static Text levelCompleteCaptionText, availableMusicVideosText, rateThisAppText;
	static Text rateThisAppRewardedText, rateThisAppAmountText;
	static Button levelCompleteLeaderboardButton;
	static GameObject [] playVideoButton;
	static Text [] playVideoButtonText;
	static int firstShownVideoIndex;

	public static void setup ()
	{
		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Level Complete Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out levelCompleteCaptionText, "Level Complete Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out availableMusicVideosText, "Available Music Videos Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out rateThisAppText, "Level Complete Rate This App Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out rateThisAppRewardedText, "Level Complete Rate This App Rewarded Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out rateThisAppAmountText, "Level Complete Rate This App Amount Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button> (out levelCompleteLeaderboardButton, "Level Complete Leaderboard Button");

		playVideoButton = new GameObject[videoButtonCount];
		playVideoButtonText = new Text[videoButtonCount];
		for (int i = 0; i < videoButtonCount; i++)
		{
			SceneUtils.tryToFindMandatoryNamedObject (out playVideoButton [i], "Level Complete Play Video " + i + " Button");
			SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out playVideoButtonText [i], "Level Complete Play Video " + i + " Button Text");
		}

		ui.SetActive (false);
	}

	public static void activateBeforeContinueToNextLevel (int nextLevel)
	{
		// The translated text is a format string receiving nextLevel as its argument.
		levelCompleteCaptionText.text = string.Format (Translation.current.levelCompleted (), nextLevel);
		levelCompleteLeaderboardButton.interactable = PlayerProfile.loginToCloudSuccessful;
		availableMusicVideosText.text = Translation.current.availableMusicVideos ();

		// Either the rewarded prompt with its credit amount is shown or the plain one; the plain
		// text is set in both cases so it is ready when a rewarded press swaps it in.
		if (PlayerProfile.isNeedToShowRewardedRateThisApp ())
		{
			rateThisAppRewardedText.text = Translation.current.rateGame ();
			rateThisAppAmountText.text = PlayerProfile.rateRewardAmountCredits.ToString () + " " + Translation.current.creditsLowerCase();
			rateThisAppRewardedText.gameObject.SetActive (true);
			rateThisAppAmountText.gameObject.SetActive (true);
			rateThisAppText.gameObject.SetActive (false);
		}
		else
		{
			rateThisAppRewardedText.gameObject.SetActive (false);
			rateThisAppAmountText.gameObject.SetActive (false);
			rateThisAppText.gameObject.SetActive (true);
		}
		rateThisAppText.text = Translation.current.rateGame ();

		fillVideoButtons (nextLevel);

		CycleDeletionGame.interactionBlocker.SetActive (true);
		ui.SetActive (true);
	}

	static void fillVideoButtons (int nextLevel)
	{
		int startVideoIndex;
		int videoCount;
		// Expects videoCount no larger than videoButtonCount, the size of both button arrays.
		VideoGalleryCanvas.getVideoSetForLevel (nextLevel, out startVideoIndex, out videoCount);

		firstShownVideoIndex = startVideoIndex;

		// The buttons are numbered from 1, so index 3 shows "4. ".
		for (int i = 0; i < videoCount; i++)
		{
			int videoIndex = i + startVideoIndex;
			string videoNumberPrefix = (videoIndex + 1 + ". ");
			playVideoButtonText [i].text = videoNumberPrefix + Translation.current.videoName (videoIndex);
			playVideoButton [i].SetActive (true);
		}

		// Buttons past the level's videos are hidden: with start 3 and count 2, buttons 0 and 1
		// read "4. " and "5. " plus names, and buttons 2 to 4 are hidden.
		for (int i = videoCount; i < videoButtonCount; i++)
			playVideoButton [i].SetActive (false);
	}

	public void on_PlayVideoButton_Click (int buttonIndex)
	{
		// Uses the same offset as the labels: with start 3, button 1 opens url 4, the video
		// labelled "5. ".
		Application.OpenURL (MusicVideos.url [firstShownVideoIndex + buttonIndex]);
	}

	public void on_LevelCompleteRateThisAppButton_Click ()
	{
		PlayerProfile.gotoMarket ();
		// The store opens on every press, but the reward is granted only while it is still due,
		// after which the panel falls back to the plain prompt.
		if (PlayerProfile.isNeedToShowRewardedRateThisApp ())
		{
			PlayerProfile.setRewardedRateButtonPresedAndAddReward ();
			rateThisAppRewardedText.gameObject.SetActive (false);
			rateThisAppAmountText.gameObject.SetActive (false);
			rateThisAppText.gameObject.SetActive (true);
		}
	}

	public void on_LevelCompleteContinueButton_Click ()
	{
		CycleDeletionGame.interactionBlocker.SetActive (false);
		ui.SetActive (false);
	}

	public void on_LevelCompleteLeaderboardButton_Click ()
	{
		PlayerProfile.showLeaderBoardIfLoggedIn ();
	}
}

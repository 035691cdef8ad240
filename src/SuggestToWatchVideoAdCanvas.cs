/*
 * Shows a modal prompt that offers reward credits for watching a video ad. activate fills the
 * texts, stores the yes and no delegates and hides the level-complete and game-finished canvases,
 * remembering which ones were shown. The interaction blocker is turned on only when neither canvas
 * was visible. Each button undoes those changes through restoreUI and then calls its delegate. The
 * static flags and delegates belong to the latest activate call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Random = UnityEngine.Random;

public class SuggestToWatchVideoAdCanvas : MonoBehaviour
{
	public static GameObject ui;
	
	private static Text captionText;
	
	private static Text messageText;
	
	private static Text rewardText;
	
	private static Text yesButtonText;
	
	private static Text noButtonText;
	
	/// <summary>
	/// Each delegate is kept until a button is pressed and is called once per press.
	/// </summary>
	private static ButtonClickDelegate yesDelegate, noDelegate;
	
	/// <summary>
	/// Set by activate and read by restoreUI, so each prompt puts back exactly what it hid or
	/// turned on.
	/// </summary>
	private static bool levelCompleteCanvasWasVisible;
	private static bool gameFinishedCanvasWasVisible;
	private static bool needToDeactivateInteractionBlocker;
	
	public static void setup()
	{
		SceneUtils.tryToFindMandatoryNamedObject(out ui, "Suggest To Watch Video Ad Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out captionText, "Suggest To Watch Video Ad Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out messageText, "Suggest To Watch Video Ad Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out rewardText, "Suggest To Watch Video Reward Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out yesButtonText, "Suggest To Watch Video Ad Yes Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out noButtonText, "Suggest To Watch Video Ad No Button Text");
		
		ui.SetActive(false);
	}
	
	public static void activate(uint rewardAmount, ButtonClickDelegate yesDelegate0, ButtonClickDelegate noDelegate0)
	{
		captionText.text = Translation.current.videoAdvertisement();
		messageText.text = Translation.current.areYouReadyToWatchVideoAdvertisement();
		rewardText.text = Translation.current.reward() + ": " + rewardAmount + " " + Translation.current.creditsLowerCase();
		yesButtonText.text = Translation.current.yes();
		noButtonText.text = Translation.current.no();
		yesDelegate = yesDelegate0;
		noDelegate = noDelegate0;
		
		if (LevelCompleteCanvas.ui.activeSelf)
		{
			LevelCompleteCanvas.ui.SetActive(false);
			levelCompleteCanvasWasVisible = true;
		}
		else
		{
			levelCompleteCanvasWasVisible = false;
		}
		
		if (GameFinishedCanvas.ui.activeSelf)
		{
			GameFinishedCanvas.ui.SetActive(false);
			gameFinishedCanvasWasVisible = true;
		}
		else
		{
			gameFinishedCanvasWasVisible = false;
			// If only the level-complete canvas was visible, the blocker is left alone and the
			// flag is false. If neither canvas was visible, the blocker is turned on and restoreUI
			// turns it off later.
			if (! levelCompleteCanvasWasVisible)
			{
				needToDeactivateInteractionBlocker = true;
				CycleDeletionGame.interactionBlocker.SetActive(true);
			}
			else
			{
				needToDeactivateInteractionBlocker = false;
			}
		}
		
		ui.SetActive(true);
	}
	
	/// <summary>
	/// restoreUI runs before the delegate, so if the delegate activates the prompt again, the new
	/// flags are not undone by the old restore.
	/// </summary>
	public void on_YesButton_Click()
	{
		restoreUI();
		yesDelegate();
	}
	
	public void on_NoButton_Click()
	{
		restoreUI();
		noDelegate();
	}
	
	/// <summary>
	/// Hides the prompt and re-shows only the canvases activate hid. It turns the blocker off only
	/// when activate turned it on.
	/// </summary>
	private static void restoreUI()
	{
		ui.SetActive(false);
		if (levelCompleteCanvasWasVisible)
		{
			LevelCompleteCanvas.ui.SetActive(true);
		}
		if (gameFinishedCanvasWasVisible)
		{
			GameFinishedCanvas.ui.SetActive(true);
		}
		if (needToDeactivateInteractionBlocker)
		{
			CycleDeletionGame.interactionBlocker.SetActive(false);
		}
	}
}

/*
 * Shows a scrollable page of five video buttons over the list of video URLs, where the number of
 * unlocked videos follows the player's unlocked difficulty level. setup must run once first to
 * bind the scene objects and hide the canvas; activateAndSetReturnCanvas then fills the buttons
 * and shows it. The up and down buttons, repeated from Update while held, only move the scrollbar
 * value; firstShownVideoIndex changes only in the scrollbar value handler, which then refills the
 * buttons. All state is static and shared by every instance of the component.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

using Object = UnityEngine.Object;

public class VideoGalleryCanvas: MonoBehaviour {

	public static GameObject ui;
	public static GameObject prevCanvas;

	static Text videoGalleryCaptionText;

	const int videoButtonCount = 5;

	static Button[] playVideoButton;
	static GameObject[] playVideoLockImage;
	static Text[] playVideoButtonText;
	static Text[] playVideoButtonLockedText;

	static Scrollbar videoListScrollbar;

	/// <summary>
	/// Index into MusicVideos.url shown on button 0; button b shows index firstShownVideoIndex + b.
	/// </summary>
	static int firstShownVideoIndex = 0;

	const int stageVideoCount = 21;
	/// <summary>
	/// Running total of videos unlocked up to each level within a cycle, indexed by level modulo
	/// stageLevelCount; the last entry equals stageVideoCount, and each further cycle adds another
	/// 21 videos.
	/// </summary>
	static int[] stageAccumulatedVideoCountForEachLevel = 
		new int[] {1, 3, 5, 8, 12, 16, 21};

	static bool videoListUpButtonPressed = false;
	static bool videoListDownButtonPressed = false;
	static float videoListButtonCountDown;
	/// <summary>
	/// Delay loaded into the countdown after the next repeat: the first repeat waits a third of a
	/// second and later ones 0.05 s, giving a keyboard-like auto-repeat.
	/// </summary>
	static float buttonTriggerInterval;
	const float buttonTriggerFirstInterval = 1f / 3f; // seconds
	const float buttonTriggerNextInterval = 0.05f; // seconds

	public static void setup () {
		GameObject uiImage;
		SceneUtils.tryToFindMandatoryNamedObject
			(out uiImage, "Video Gallery Canvas Image");
		uiImage.SetActive(false);

		SceneUtils.tryToFindMandatoryNamedObject
			(out ui, "Video Gallery Canvas");

		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out videoGalleryCaptionText, "Video Gallery Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out videoListScrollbar, "Video List Scrollbar");

		playVideoButton = new Button [videoButtonCount];
		playVideoLockImage = new GameObject [videoButtonCount];
		playVideoButtonText = new Text [videoButtonCount];
		playVideoButtonLockedText = new Text [videoButtonCount];
		for (int i = 0; i < videoButtonCount; i++) {
			SceneUtils.tryToFindMandatoryNamedObjectComponent
				(out playVideoButton [i], "Play Video " + i + " Button");
			SceneUtils.tryToFindMandatoryNamedObject
				(out playVideoLockImage [i],
				 "Play Video " + i + " Lock Image");
			SceneUtils.tryToFindMandatoryNamedObjectComponent
				(out playVideoButtonText [i], "Play Video " + i + " Button Text");
			SceneUtils.tryToFindMandatoryNamedObjectComponent
				(out playVideoButtonLockedText [i],
				 "Play Video " + i + " Button Locked Text");
		}

		// (videoButtonCount / videoCount) must be at least 1 / videoButtonCount
		// to make all videos reachable
		float size = ((float)videoButtonCount) / MusicVideos.url.Length;
		// E.g. 40 URLs give 5/40 = 0.125, raised to 0.2; 20 URLs give 0.25, kept.
		if (size < (1f / videoButtonCount)) {
			size = 1f / videoButtonCount;
		} 
		videoListScrollbar.size = size;

		// The canvas starts hidden; activateAndSetReturnCanvas shows it through TopLevelLogic.
		ui.SetActive(false);
	}

	public static void activateAndSetReturnCanvas (GameObject returnCanvas) {

		videoGalleryCaptionText.text = Translation.current.videoGallery();

		// Refilled before showing so labels match the current unlocked level and language.
		fillVideoButtonsByProperties ();

		// The back button and Escape return to this canvas.
		prevCanvas = returnCanvas;

		TopLevelLogic.setActiveCanvas (ui);
	}

	void Update () {
		if (ui == null) {
			// Not initialized
			return;
		}

		if (Input.GetKeyDown(KeyCode.Escape)) {
			on_BackToPrevCanvasButton_Click(); // to same behavior as button click
		}

		// Re-evaluated every frame so buttons are disabled while a cloud save runs and re-enabled
		// once it ends.
		setPlayButtonInteractivity();

		// The countdown keeps falling while no button is held; PointerDown resets it to zero so
		// the first step happens on the next frame.
		videoListButtonCountDown -= Time.deltaTime;
		// Only a single held button scrolls; holding both does nothing. Steps come on press, a
		// third of a second later, then every 0.05 s.
		if (videoListUpButtonPressed && (! videoListDownButtonPressed)) {
			if (videoListButtonCountDown <= 0f) {
				setNewScroollBarValue(firstShownVideoIndex - 1);
				videoListButtonCountDown = buttonTriggerInterval;
				buttonTriggerInterval = buttonTriggerNextInterval;
			}
		}
		else if ((! videoListUpButtonPressed) && videoListDownButtonPressed)
		{
			if (videoListButtonCountDown <= 0f) {
				setNewScroollBarValue(firstShownVideoIndex + 1);
				videoListButtonCountDown = buttonTriggerInterval;
				buttonTriggerInterval = buttonTriggerNextInterval;
			}
		}
	}

	static void setPlayButtonInteractivity () {
		// While a cloud save is in progress after a successful login, every play button is
		// disabled regardless of unlock state.
		if (PlayerProfile.loginToCloudSuccessful &&
			SynchronizationCanvas.saveToCloudInProgress) {

			for (int i = 0; i < videoButtonCount; i++) {
				playVideoButton [i].interactable = false;
			}

			return;
		}

		int unlockedVideos = getUnlockedVideosCount();

		for (int i = 0; i < VideoGalleryCanvas.videoButtonCount; i++) {
			// E.g. with 8 unlocked videos and firstShownVideoIndex 5, buttons 0 to 2 (videos 5 to
			// 7) are enabled and buttons 3 and 4 are not.
			playVideoButton [i].interactable =
				((firstShownVideoIndex + i) < unlockedVideos);
		}
	}

	static void fillVideoButtonsByProperties() {
		int unlockedVideos = getUnlockedVideosCount();

		for (int b = 0; b < videoButtonCount; b++) {
			int currentIndex = firstShownVideoIndex + b;
			// One-based number shown before the name, e.g. index 4 becomes "5. ".
			string videoNameOrder = (currentIndex + 1) + ". ";
			if (currentIndex < unlockedVideos) {
				playVideoLockImage [b].SetActive (false);
				playVideoButtonText [b].text =
					videoNameOrder +
						Translation.current.videoName (currentIndex);
				playVideoButtonLockedText [b].text = string.Empty;
			}
			else {
				// A locked video shows the lock image and, in the separate locked text, its
				// number, the level letter and the one-based level that unlocks it: index 4 gives
				// "5. " + letter + "3".
				playVideoLockImage [b].SetActive (true);
				playVideoButtonText [b].text = string.Empty;
				playVideoButtonLockedText [b].text =
					videoNameOrder +
						Translation.current.levelLetter() +
							(getUnlockLevelForVideo(currentIndex) + 1);
			}
		}

		setPlayButtonInteractivity();
	}

	static int getUnlockedVideosCount() {
		// Each whole cycle contributes 21 videos and the remainder indexes the running totals, so
		// stageLevelCount must not exceed the table's seven entries. E.g. one full cycle and
		// remainder 2 give 21 + 5 = 26.
		int cycleCount = PlayerProfile.unlockedDifficultyLevel / CycleDeletionGame.stageLevelCount;
		int cycleRemainder = PlayerProfile.unlockedDifficultyLevel % CycleDeletionGame.stageLevelCount;

		return (cycleCount * stageVideoCount) +
			stageAccumulatedVideoCountForEachLevel [cycleRemainder];
	}

	static int getUnlockLevelForVideo (int videoIndex) {
		int cycleCount = videoIndex / stageVideoCount;
		int cycleRemainder = videoIndex % stageVideoCount;

		// Finds the first level whose running total exceeds the video's position within its cycle.
		// E.g. index 4 has remainder 4 and table[2] = 5 is the first total above it, so level 2;
		// index 25 gives remainder 4 in cycle 1, so level stageLevelCount + 2.
		for (int i = 0; i < CycleDeletionGame.stageLevelCount; i++) {
			if (stageAccumulatedVideoCountForEachLevel [i] > cycleRemainder) {
				return (cycleCount * CycleDeletionGame.stageLevelCount) + i;
			}
		}

		// Reached only when none of the first stageLevelCount totals exceeds the remainder.
		return -1;
	}

	public void on_BackToPrevCanvasButton_Click () {

		TopLevelLogic.setActiveCanvas (prevCanvas);
	}

	public void on_VideoListScrollbar_ValueChanged (float value) {
		if (ui == null) {
			// Not initialized
			return;
		}

		// Scrollbar value 1 is the top of the list (index 0) and 0 the last full page. E.g. with
		// 26 URLs the maximum is 21, and value 0.6 gives round(0.4 × 21) = 8.
		float positionFromTop = 1f - value;
		int maxFirstShownVideoIndex = MusicVideos.url.Length - videoButtonCount;
		// When all videos fit on the buttons there is nothing to scroll and the index is left
		// unchanged.
		if (maxFirstShownVideoIndex <= 0) {
			return;
		}
		firstShownVideoIndex =
			Mathf.RoundToInt (positionFromTop * maxFirstShownVideoIndex);
		if (firstShownVideoIndex > maxFirstShownVideoIndex) {
			firstShownVideoIndex = maxFirstShownVideoIndex; // not possible case
		}

		videoListScrollbar.value = value;
		fillVideoButtonsByProperties ();
	}

	public void on_PlayVideoButton_Click (int buttonIndex) {
		// Offsets the clicked button's index by the current scroll position.
		Application.OpenURL (MusicVideos.url [firstShownVideoIndex + buttonIndex]);
	}

	public void on_VideoListUpButton_PointerDown () {
		videoListUpButtonPressed = true;
		videoListButtonCountDown = 0f; // immediately trigger in Update()
		// Update shortens this to the repeat interval after the first step.
		buttonTriggerInterval = buttonTriggerFirstInterval;
	}
	public void on_VideoListUpButton_PointerUp () {
		videoListUpButtonPressed = false;
	}
	public void on_VideoListDownButton_PointerDown () {
		videoListDownButtonPressed = true;
		videoListButtonCountDown = 0f; // immediately trigger in Update()
		buttonTriggerInterval = buttonTriggerFirstInterval;
	}
	public void on_VideoListDownButton_PointerUp () {
		videoListDownButtonPressed = false;
	}

	/// <summary>
	/// Changes only the scrollbar value; firstShownVideoIndex follows from the value handler. The
	/// index is clamped to [0, max] and mapped inversely: with max 21, index 7 gives 1 − 7/21 ≈
	/// 0.667, which the handler maps back to round(0.333 × 21) = 7.
	/// </summary>
	public void setNewScroollBarValue (int newStartVideoIndex) {

		int maxStartVideoIndex = MusicVideos.url.Length - videoButtonCount;
		if (newStartVideoIndex < 0) {
			newStartVideoIndex = 0;
		}
		else if (newStartVideoIndex > maxStartVideoIndex) {
			newStartVideoIndex = maxStartVideoIndex;
		}

		float scrollbarValue = 1f - (((float)newStartVideoIndex) / maxStartVideoIndex);

		videoListScrollbar.value = scrollbarValue;
	}

	/// <summary>
	/// Returns a level's video range as the difference between consecutive running totals, plus 21
	/// per whole cycle.
	/// </summary>
	public static void getVideoSetForLevel (int nextLevel,
		out int startVideoIndex, out int videoCount) {

		// Level 1 is special-cased to videos 0 to 2, which also covers level 0's single video; the
		// general formula would give start 1 and count 2 when stageLevelCount exceeds 1.
		if (nextLevel == 1) {
			startVideoIndex = 0;
			videoCount = 3;
			return;
		}

		int currentCycleNo = nextLevel / CycleDeletionGame.stageLevelCount;
		int stageRemainder = nextLevel % CycleDeletionGame.stageLevelCount;
		int levelAccumulatedCount =
			stageAccumulatedVideoCountForEachLevel [stageRemainder];
		int accumulatedCountInPreviousLevel = currentCycleNo * stageVideoCount;
		// Remainder 0 starts a cycle with count table[0] = 1 at cycle × 21. E.g. remainder 3 in
		// cycle 0 gives start table[2] = 5 and count 8 − 5 = 3.
		if (stageRemainder > 0) {
			int consumedCount =
				stageAccumulatedVideoCountForEachLevel [stageRemainder - 1];
			accumulatedCountInPreviousLevel += consumedCount;
			levelAccumulatedCount -= consumedCount;
		}

		startVideoIndex = accumulatedCountInPreviousLevel;
		videoCount = levelAccumulatedCount;
	}

}

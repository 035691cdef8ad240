/*
 * Builds and drives the pause screen. setup looks up its canvas and button labels by scene name
 * once and hides them. activate rewrites every label from Translation.current before handing the
 * canvas to TopLevelLogic.setActiveCanvas, so a language change shows on the next activation. The
 * gallery, music, help and language handlers pass ui as the return canvas so those screens can
 * come back here.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePausedCanvas : MonoBehaviour
{
	/// <summary>
	/// Static so other canvases can compare their return canvas against it; it stays null until
	/// setup runs.
	/// </summary>
	public static GameObject ui = null;

	public static Text gameSavedText, resumeGameButtonText, gamePausedToMainMenuButtonText, gamePausedVideoGalleryButtonText;

	public static void setup ()
	{
		GameObject imageUi;
		SceneUtils.tryToFindMandatoryNamedObject (out imageUi, "Game Paused Canvas Image");
		imageUi.SetActive (false);

		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Game Paused Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out gameSavedText, "Game Saved Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out resumeGameButtonText, "Resume Game Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out gamePausedToMainMenuButtonText, "Game Paused To Main Menu Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out gamePausedVideoGalleryButtonText, "Game Paused Video Gallery Button Text");

		ui.SetActive (false);
	}

	public static void activate ()
	{
		gameSavedText.text = Translation.current.gameSaved ();
		resumeGameButtonText.text = Translation.current.resumeGame ();
		gamePausedToMainMenuButtonText.text = Translation.current.toMainMenu ();
		gamePausedVideoGalleryButtonText.text = Translation.current.videoGalleryPauseMenu ();
		TopLevelLogic.setActiveCanvas (ui);
	}

	void Update ()
	{
		// Escape goes to the main menu rather than resuming, the same path as the main menu
		// button.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			on_ToMainMenuButton_Click ();
		}
	}

	public void on_ResumeGameButton_Click ()
	{
		GameCanvas.activate ();
	}

	public void on_ToMainMenuButton_Click ()
	{
		// The flag is set before MainMenuCanvas.activate is called, so it is already true when the
		// main menu is shown.
		MainMenuCanvas.continueSavedGameAllowed = true;
		MainMenuCanvas.activate ();
	}

	public void on_GamePausedGalleryButton_Click ()
	{
		GalleryCanvas.activateAndSetReturnCanvas (ui);
	}

	public void on_GamePausedVideoGalleryButton_Click ()
	{
		VideoGalleryCanvas.activateAndSetReturnCanvas (ui);
	}

	public void on_GamePausedMusicButton_Click ()
	{
		MusicCanvas.activateAndSetReturnCanvas (ui);
	}

	public void on_GamePausedHelpButton_Click ()
	{
		HelpCanvas.activateAndSetReturnCanvas (ui);
	}

	public void on_GamePausedLanguageButton_Click ()
	{
		LanguageChoiseCanvas.activateAndSetReturnCanvas (ui);
	}
}

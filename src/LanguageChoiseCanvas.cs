/*
 * Lets the player pick a translation from a list shown five entries at a time: the scrollbar moves
 * firstShownLanguageIndex, and each button shows the language at its own position plus that
 * offset. Picking a language swaps Translation.current, redraws the buttons and banner, and marks
 * the change for saving. Leaving saves the profile if anything changed, then activates whichever
 * canvas opened the screen. While a logged-in player's cloud save runs, return and Escape are
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChoiseCanvas : MonoBehaviour
{
	const int languageButtonCount = 5;

	public static GameObject ui = null;
	public static GameObject prevCanvas = null;

	static Text[] languageButtonText;
	static Text chosenLanguageText;
	/// <summary>
	/// Offset of the first visible language in Translation.allTranslations; 0 shows the top of the
	/// list.
	/// </summary>
	static int firstShownLanguageIndex;

	static Scrollbar languageScrollbar;
	static Button returnFromLanguageChoiseButton;


	static bool needToSaveChanges;
	static bool isPrevUiCloudLoginCanvas;

	public static void setup ()
	{
		GameObject imageUi;
		SceneUtils.tryToFindMandatoryNamedObject (out imageUi, "Language Choise Canvas Image");
		imageUi.SetActive (false);

		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Language Choise Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out chosenLanguageText, "Chosen Language Text");

		SceneUtils.tryToFindMandatoryNamedObjectComponent<Scrollbar> (out languageScrollbar, "Language List Scrollbar");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Button> (out returnFromLanguageChoiseButton, "Return From Language Choise Button");

		languageButtonText = new Text[languageButtonCount];
		for (int i = 0; i < languageButtonCount; i++)
		{
			SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out languageButtonText [i], "Language " + i + " Button Text");
		}

		// Thumb size is the visible share of the list with a floor: 5 of 20 languages gives 0.25,
		// while 5 of 200 gives 0.025, raised to 0.055.
		float scrollBarSz = (float)languageButtonCount / Translation.allTranslations.Length;
		if (scrollBarSz < 0.055f)
			scrollBarSz = 0.055f;
		languageScrollbar.size = scrollBarSz;

		ui.SetActive (false);
	}

	public static void activateAndSetReturnCanvas (GameObject returnCanvas)
	{
		fillLanguageButtonsByLanguageProperties ();
		// Records whether the caller was the cloud login screen, which changes what saving does on
		// return.
		isPrevUiCloudLoginCanvas = returnCanvas == CloudLoginCanvas.ui;
		prevCanvas = returnCanvas;
		needToSaveChanges = false;
		checkSaveToCloudInProgressAndSetReturnPossibility ();
		TopLevelLogic.setActiveCanvas (ui);
	}

	void Update ()
	{
		checkSaveToCloudInProgressAndSetReturnPossibility ();
		if (Input.GetKeyDown (KeyCode.Escape) && returnFromLanguageChoiseButton.interactable)
		{
			on_BackToPrevCanvasButton_Click ();
		}
	}

	static void checkSaveToCloudInProgressAndSetReturnPossibility ()
	{
		// Without a cloud login the button's interactable state is left as it is.
		if (!PlayerProfile.loginToCloudSuccessful)
			return;

		returnFromLanguageChoiseButton.interactable = !SynchronizationCanvas.saveToCloudInProgress;
	}

	public void on_BackToPrevCanvasButton_Click ()
	{
		if (needToSaveChanges)
		{
			// When opened from cloud login, no options time is added and no upload is queued; the
			// profile is still saved locally.
			if (!isPrevUiCloudLoginCanvas)
				PlayerProfile.addTimeForOptionsInteraction ();

			PlayerProfile.createProfileSaveData ();
			PlayerProfile.saveCreatedPlayerProfileDataLocally ();
			if (!isPrevUiCloudLoginCanvas && PlayerProfile.loginToCloudSuccessful)
				MainMenuCanvas.setPendingUploadToCloudIfLoggedIn ();
		}

		// Returns through each caller's own activate, so GamePausedCanvas, for one, rewrites its
		// labels in the new language; an unlisted caller throws.
		if (prevCanvas == MainMenuCanvas.ui)
			MainMenuCanvas.activate ();
		
		else if (prevCanvas == GamePausedCanvas.ui)
			GamePausedCanvas.activate ();
		
		else if (prevCanvas == CloudLoginCanvas.ui)
			CloudLoginCanvas.activate ();

		else if (prevCanvas == PurchasesCanvas.ui)
			PurchasesCanvas.activate ();
		
		else if (prevCanvas == EarnCreditsCanvas.ui)
			EarnCreditsCanvas.activate ();

		else
			throw new System.ApplicationException ("Impossible");
	}

	public void on_LanguageListScrollbar_ValueChanged (float value)
	{
		// Returns until setup has assigned ui.
		if (ui == null)
			return;

		// Scrollbar value 1 is the top of the list. With 12 languages the maximum offset is 7, so
		// value 0.5 gives offset (int)3.5 = 3; five or fewer languages leave the offset unchanged.
		float normalizedDistanceFromLastItemToEnd = 1 - value;
		int maxFirstShownLanguageIndex = Translation.allTranslations.Length - languageButtonCount;
		if (maxFirstShownLanguageIndex <= 0)
			return;
		firstShownLanguageIndex = (int)(normalizedDistanceFromLastItemToEnd * maxFirstShownLanguageIndex);
		if (firstShownLanguageIndex > maxFirstShownLanguageIndex)
			firstShownLanguageIndex = maxFirstShownLanguageIndex;

		languageScrollbar.value = value;
		fillLanguageButtonsByLanguageProperties ();
	}

	public static void fillLanguageButtonsByLanguageProperties ()
	{
		chosenLanguageText.text = Translation.getCurrentLanguageCaption ();
		for (int i = 0; i < languageButtonCount; i++)
		{
			reflectLenguagePropertiesInLanguageCanvas (i);	
		}
	}

	public static void reflectLenguagePropertiesInLanguageCanvas (int buttonIndex)
	{
		int index = buttonIndex + firstShownLanguageIndex;
		languageButtonText [buttonIndex].text = Translation.getLanguageCaption (index);
	}

	public static void updateLanguageButtonCaption (int langIndex)
	{
		// With offset 3, language 5 maps to button 2, while language 9 would be button 6 and is
		// ignored as not on screen.
		int buttonIndex = langIndex - firstShownLanguageIndex;
		if (buttonIndex < 0 || buttonIndex >= languageButtonCount)
			return;
		reflectLenguagePropertiesInLanguageCanvas (buttonIndex);
	}

	public void on_LanguageButton_Click (int buttonIndex)
	{
		Translation.current = Translation.allTranslations[buttonIndex + firstShownLanguageIndex];
		fillLanguageButtonsByLanguageProperties ();
		updateBannerTranslations ();
		needToSaveChanges = true;
	}

	public void on_SetSystemLanguageButton_Click ()
	{
		Translation.setSystemOrEnglishIfFailed();
		fillLanguageButtonsByLanguageProperties ();
		updateBannerTranslations ();
		needToSaveChanges = true;
	}

	public void on_SetEnglishLanguageButton_Click ()
	{
		Translation.current = EnglishTranslation.translation;
		fillLanguageButtonsByLanguageProperties ();
		updateBannerTranslations ();
		needToSaveChanges = true;
	}

	static void updateBannerTranslations ()
	{
		BannerWarningCanvas.updateTranslation ();
	}
}

/*
 * Shows one shared yes/no dialog: setup binds the scene texts once and hides the canvas, activate
 * fills caption, message and translated labels, stores both callbacks and shows the canvas, and
 * each button click invokes its stored callback. The click handlers never close the dialog, so
 * callbacks must switch canvases themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

using Object = UnityEngine.Object;

public delegate void ButtonClickDelegate();

public class YesNoDialogCanvas: MonoBehaviour {

	public static GameObject ui;

	static Text captionText;
	static Text messageText;
	static Text yesButtonText;
	static Text noButtonText;

	/// <summary>
	/// Static, so each activate replaces any earlier dialog's callbacks.
	/// </summary>
	static ButtonClickDelegate
		yesDelegate, noDelegate;

	public static void setup () {
		GameObject uiImage;
		SceneUtils.tryToFindMandatoryNamedObject
			(out uiImage, "Yes No Dialog Canvas Image");
		uiImage.SetActive(false);

		SceneUtils.tryToFindMandatoryNamedObject
			(out ui, "Yes No Dialog Canvas");

		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out captionText, "Yes No Dialog Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out messageText, "Yes No Dialog Message Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out yesButtonText, "Yes Button Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent
			(out noButtonText, "No Button Text");

		ui.SetActive(false);
	}

	public static void activate (
		string caption, string message,
		ButtonClickDelegate yesDelegate0, ButtonClickDelegate noDelegate0) {

		captionText.text = caption;
		messageText.text = message;
		yesButtonText.text = Translation.current.yes();
		noButtonText.text = Translation.current.no();
		updateFontSize();

		yesDelegate = yesDelegate0;
		noDelegate = noDelegate0;

		TopLevelLogic.setActiveCanvas (ui);
	}

	public void on_YesButton_Click () {
		yesDelegate();
	}

	public void on_NoButton_Click () {
		noDelegate();
	}

	void Update () {
		if (messageText != null) {
			updateFontSize();
		}
	}

	static void updateFontSize () {
			// Follows the main camera's viewport width in pixels, e.g. 1100 pixels at full width
			// gives 50; assigned only on change.
			int fontSize = (int)((Screen.width * Camera.main.rect.width) / 22);
			if (messageText.fontSize != fontSize) {
				messageText.fontSize = fontSize;
			}
	}
}

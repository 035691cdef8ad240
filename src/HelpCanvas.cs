/*
 * Shows the help text over whichever screen opened it. activateAndSetReturnCanvas fills the
 * caption and text from Translation.current and records the caller in prevCanvas. The return
 * button or Escape then hands prevCanvas back to TopLevelLogic.setActiveCanvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpCanvas : MonoBehaviour
{
	public static GameObject ui = null;
	public static GameObject prevCanvas = null;

	static Text helpCanvasCaptionText, helpText;

	public static void setup ()
	{
		GameObject imageUi;
		SceneUtils.tryToFindMandatoryNamedObject (out imageUi, "Help Canvas Image");
		imageUi.SetActive (false);

		SceneUtils.tryToFindMandatoryNamedObject (out ui, "Help Canvas");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out helpCanvasCaptionText, "Help Canvas Caption Text");
		SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out helpText, "Help Text");

		ui.SetActive (false);
	}

	public static void activateAndSetReturnCanvas (GameObject returnCanvas)
	{
		helpCanvasCaptionText.text = Translation.current.helpCaption ();
		helpText.text = Translation.current.helpText ();
		prevCanvas = returnCanvas;
		TopLevelLogic.setActiveCanvas (ui);
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			on_ReturnFromHelpCanvasButton_Click ();
		}
	}

	public void on_ReturnFromHelpCanvasButton_Click ()
	{
		// Goes back to the recorded canvas directly, so the caller's own activate, and any text
		// refresh it does, is not run.
		TopLevelLogic.setActiveCanvas (prevCanvas);
	}
}

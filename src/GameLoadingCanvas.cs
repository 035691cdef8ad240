/*
 * Shows the loading screen with a title, a content warning and a progress percentage. setup only
 * looks up the objects and, unlike the other canvases here, does not hide ui. activate fills the
 * texts, sets progress to 0, hides the panel that covers the initial text and shows the canvas.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameLoadingCanvas : MonoBehaviour
{
  public static GameObject ui;

  // Local references.
  private static Text gameLoadingTitleText;
  private static Text gameLoadingText;
  private static Text conterntWarningText;

  // This panel is being hided when the canvas is activated.
  private static GameObject initialTextHidingPanel;


  public static void
  setup()
  {
    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Game Loading Canvas");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameLoadingTitleText, "Game Loading Title Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameLoadingText, "Game Loading Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out conterntWarningText, "Conternt Warning Text");

    SceneUtils.tryToFindMandatoryNamedObject
      (out initialTextHidingPanel, "Initial Text Hiding Panel");
  }


  public static void
  activate()
  {
    gameLoadingTitleText.text = Translation.current.colorTubes();
    conterntWarningText.text = Translation.current.contentWarning();
    setProgress(0);

    initialTextHidingPanel.SetActive(false);


    // This activates the canvas without a transition effect:
    TopLevelLogic.setActiveCanvas(ui);
  }


  public static void
  setProgress(int progressPercent)
  {
    // For 42 this gives the translated loading word followed by "42 %".
    gameLoadingText.text = Translation.current.loading() + " " +
      progressPercent.ToString() + " %";
  }
}

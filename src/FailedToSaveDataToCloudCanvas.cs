/*
 * Shows a dialog telling the player that saving data to the cloud failed, with retry and ignore
 * buttons whose actions come from the caller. setup finds the texts and hides the canvas. activate
 * records where to return, fills the translated texts and stores both delegates, so it must run
 * before either button is clicked. The dialog does no navigation of its own: each button only
 * invokes its stored delegate.
 */
using UnityEngine;
using UnityEngine.UI;


public class FailedToSaveDataToCloudCanvas : MonoBehaviour
{
  // If this canvas is activated from advertisement problem canvas, then
  // the latter canvas should return to the parent.
  public static GameObject ui;
  public static GameObject prevCanvas;

  private static Text captionText;
  private static Text messageText;
  private static Text retryButtonText;
  private static Text ignoreButtonText;

  private static ButtonClickDelegate retryDelegate;
  private static ButtonClickDelegate ignoreDelegate;


  public static void
  setup()
  {
    GameObject imageGameObj;
    SceneUtils.tryToFindMandatoryNamedObject(out imageGameObj,
      "Failed To Save Data To Cloud Canvas Image");
    imageGameObj.SetActive(false);

    SceneUtils.tryToFindMandatoryNamedObject(out ui,
      "Failed To Save Data To Cloud Canvas");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out captionText, "Failed To Save Data To Cloud Canvas Caption Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out messageText, "Failed To Save Data To Cloud Canvas Message Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out retryButtonText, "Retry Save To Cloud Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out ignoreButtonText, "Ignore Save To Cloud Button Text");
    ui.SetActive(false);
  }


  public static void
  activate(
    ButtonClickDelegate retryDelegate0,
    ButtonClickDelegate ignoreDelegate0)
  {
    prevCanvas = TopLevelLogic.currentCanvas;
    // When this dialog is reached from the advertisement problem canvas, the return target skips
    // that canvas and uses its own previous canvas.
    if(prevCanvas == AdvertisementProblemCanvas.ui)
    {
      prevCanvas = AdvertisementProblemCanvas.prevCanvas;
    }

    captionText.text = Translation.current.failedToSaveDataToCloudCaption();
    messageText.text = Translation.current.failedToSaveDataToCloudText();
    retryButtonText.text = Translation.current.retry();
    ignoreButtonText.text = Translation.current.ignore();

    // Each activation replaces the delegates stored by the one before.
    retryDelegate = retryDelegate0;
    ignoreDelegate = ignoreDelegate0;

    TopLevelLogic.setActiveCanvas(ui);
  }


  public void
  on_RetrySaveToCloudButton_Click()
  {
    retryDelegate();
  }


  public void
  on_IgnoreSaveToCloudButton_Click()
  {
    ignoreDelegate();
  }
}

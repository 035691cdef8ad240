/*
 * Shows the game over screen with the final level and score, offering to repeat the game or go to
 * the main menu. setup must run first to find the scene objects; activate fills the translated
 * texts and shows the canvas. Both activate and Update, every frame, tie the repeat button to the
 * cloud-save flag, so a new game cannot be started while a save is running.
 */
using UnityEngine;
using UnityEngine.UI;



public class GameFinishedCanvas : MonoBehaviour
{
  public static GameObject ui;

  // Local references.

  private static Button repeatGameButton;
  private static Text gameResult0Text;
  private static Text gameResult1Text;
  private static Text gameOverCaptionText;
  private static Text repeatGameButtonText;
  private static Text gameFinishedToMainMenuButtonText;


  public static void
  setup()
  {
    GameObject imageGameObj;
    SceneUtils.tryToFindMandatoryNamedObject(out imageGameObj,
      "Game Finished Canvas Image");
    imageGameObj.SetActive(false);

    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Game Finished Canvas");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameResult0Text, "Game Result 0 Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameResult1Text, "Game Result 1 Text");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameOverCaptionText, "Game Over Caption Text");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out repeatGameButtonText, "Repeat Game Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out gameFinishedToMainMenuButtonText,
      "Game Finished To Main Menu Button Text");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out repeatGameButton, "Repeat Game Button");

    ui.SetActive(false);
  }


  public static void
  activate()
  {
    gameOverCaptionText.text = Translation.current.gameOver();
    // curLevel counts from zero, so level 0 is shown as 1.
    gameResult0Text.text = Translation.current.finalLevel() + ": " +
      (CycleDeletionGame.curLevel + 1);
    gameResult1Text.text = Translation.current.finalScore() + ": " +
      PlayerProfile.curGameScore;

    repeatGameButtonText.text = Translation.current.repeatGame();
    gameFinishedToMainMenuButtonText.text =
      Translation.current.toMainMenu();

    checkSaveToCloudInProgressAndSetRepeatGamePossibility();

    TopLevelLogic.setActiveCanvas(ui);
  }


  private void
  Update()
  {
    checkSaveToCloudInProgressAndSetRepeatGamePossibility();

    // Check if Esc key pressed.
    if(Input.GetKeyDown(KeyCode.Escape))
    {
      // Esc does the same as the main menu button.
      on_ToMainMenuButton_Click();
    }
  }


  private static void
  checkSaveToCloudInProgressAndSetRepeatGamePossibility()
  {
    // Without a successful cloud login, the repeat button keeps whatever interactability it has.
    if(!PlayerProfile.loginToCloudSuccessful)
    {
      return;
    }

    repeatGameButton.interactable =
      !SynchronizationCanvas.saveToCloudInProgress;
  }


  public void
  on_RepeatGameButton_Click ()
  {
    SetupNewGameCanvas.activate();
  }


  public void
  on_ToMainMenuButton_Click()
  {
    MainMenuCanvas.activate();
  }
}

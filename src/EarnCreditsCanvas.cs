/*
 * Runs the screen where the player gets more credits, either from Tapjoy offers or by buying a
 * credit pack in-app, and keeps its buttons in step with purchase and cloud-save state. setup must
 * run first to look up the scene objects into static fields. activate then fills the texts,
 * decides whether the pack button can be used and shows the canvas. Update checks the cloud-save
 * flag and the Esc key every frame. The buyInProgress flag, set by a buy click, blocks leaving the
 * screen until onCurrencyBalanceChanged or onPurchaseError clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using TapjoyUnity;

public class EarnCreditsCanvas : MonoBehaviour
{
  /// <summary>
  /// Sets the size of both pack arrays and the bound of every loop over them, so scene objects
  /// named "Buy Credits Pack 0 Button" up to this count minus one must exist.
  /// </summary>
  private const int buyCreditsPackButtonCount = 1;


  public static GameObject ui;

  private static Text earnCreditsCountText;

  private static Text tapjoyDelayNoteText;
  private static Button returnFromEarnCreditsButton;
  private static Button tapjoyCreditsButton;
  private static Button earnCreditsRefreshCreditsCountButton;
  private static Button[] buyCreditsPackButton;
  private static Text[] buyCreditsPackButtonText;

  // When save to cloud in progress state on this canvas is toggled, buttons
  // need to be made interactable/non-interactable by switching this flag
  // state.
  private static bool saveToCloudInProgressPrevState;

  /// <summary>
  /// Set by a buy click and cleared only by onCurrencyBalanceChanged or onPurchaseError; while it
  /// is true, neither Esc nor the return button leaves the canvas.
  /// </summary>
  private static bool buyInProgress;


  public static void
  setup()
  {
    GameObject imageGameObj;
    SceneUtils.tryToFindMandatoryNamedObject(out imageGameObj,
      "Earn Credits Canvas Image");
    imageGameObj.SetActive(false);

    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Earn Credits Canvas");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out tapjoyDelayNoteText, "Tapjoy Delay Note Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out earnCreditsRefreshCreditsCountButton,
      "Earn Credits Refresh Credits Count Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out earnCreditsCountText, "Earn Credits Count Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out tapjoyCreditsButton, "Tapjoy Credits Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out returnFromEarnCreditsButton, "Return From Earn Credits Button");

    buyCreditsPackButton = new Button[buyCreditsPackButtonCount];
    buyCreditsPackButtonText = new Text[buyCreditsPackButtonCount];
    for(int i = 0; i < buyCreditsPackButtonCount; i++)
    {
      SceneUtils.tryToFindMandatoryNamedObjectComponent
        (out buyCreditsPackButton[i],
        "Buy Credits Pack " + i + " Button");
      SceneUtils.tryToFindMandatoryNamedObjectComponent
        (out buyCreditsPackButtonText[i],
        "Buy Credits Pack " + i + " Button Text");
    }


    ui.SetActive(false);
  }


  public static void
  activate()
  {
    // Only pack 0 gets a label, and the amount in it is fixed here rather than read from the
    // store.
    buyCreditsPackButtonText[0].text = Translation.current.buy() + " " +
      50000 + " credits";

    tapjoyDelayNoteText.text = Translation.current.tapjoyDelayNote();

    setupControlsBasedOnCreditsCountAndMusicUnlockState();

    // This runs after setupControlsBasedOnCreditsCountAndMusicUnlockState, so its "Credits: " text
    // replaces the translated text that method wrote.
    updateEarnCreditsCountText();

    // Resetting the flag makes the next check disable the buttons if a save is already running; if
    // no save is running, interactability is left as it was.
    saveToCloudInProgressPrevState = false;
    checkSaveToCloudInProgressAndSetReturnPossibility();

    TopLevelLogic.setActiveCanvas(ui);
  }


  public static void
  updateEarnCreditsCountText()
  {
    earnCreditsCountText.text = "Credits: " +
      PlayerProfile.curCreditsCount;
  }


  private void
  Update()
  {
    // Called every frame so the buttons follow the save flag; the method acts only when that flag
    // changes.
    checkSaveToCloudInProgressAndSetReturnPossibility();

    // Check if Esc key pressed.
    if(Input.GetKeyDown(KeyCode.Escape) &&
        buyInProgress == false &&
        SynchronizationCanvas.saveToCloudInProgress == false)
    {
      on_ReturnFromEarnCreditsButton_Click();
    }
  }


  private static void
  checkSaveToCloudInProgressAndSetReturnPossibility()
  {
    // Without a cloud login, saving never locks the buttons.
    if(!PlayerProfile.loginToCloudSuccessful)
    {
      return;
    }

    if(SynchronizationCanvas.saveToCloudInProgress == true)
    {
      // Acts only on the change into saving, so the buttons are switched once rather than every
      // frame.
      if(saveToCloudInProgressPrevState == false)
      {
        saveToCloudInProgressPrevState = true;
        earnCreditsRefreshCreditsCountButton.interactable = false;
        tapjoyCreditsButton.interactable = false;
        returnFromEarnCreditsButton.interactable = false;
        for(int i = 0; i < buyCreditsPackButtonCount; i++)
        {
          buyCreditsPackButton[i].interactable = false;
        }
      }
    }
    else
    {
      if(saveToCloudInProgressPrevState == true)
      {
        saveToCloudInProgressPrevState = false;
        earnCreditsRefreshCreditsCountButton.interactable = true;
        tapjoyCreditsButton.interactable = true;
        returnFromEarnCreditsButton.interactable = true;
        // The pack buttons are not simply re-enabled: their state is worked out again from the
        // credits and unlock state.
        setupControlsBasedOnCreditsCountAndMusicUnlockState();
      }
    }
  }


  public static void
  setupControlsBasedOnCreditsCountAndMusicUnlockState()
  {
    earnCreditsCountText.text = Translation.current.creditsUpperCase() +
      ": " + PlayerProfile.curCreditsCount;

    ulong curMusicTotalScore =
      PlayerProfile.getMusicTotalScore();
    ulong fullMusicUnlockScore =
      SoundAndMusicControl.getFullMusicUnlockScore();
    // Ends up holding the credits needed to buy everything still locked: the missing music score,
    // each enabled ad kind and the level unlock.
    ulong credits0Count;
    // Checked before subtracting because the values are unsigned, and the subtraction would wrap
    // around if the score were above the unlock score.
    if(curMusicTotalScore >= fullMusicUnlockScore)
    {
      credits0Count = 0;
    }
    else
    {
      ulong musicMissingScore =
        fullMusicUnlockScore - curMusicTotalScore;
      // The missing score is rounded up to whole millions, each costing 20000 credits; for
      // example, 2,500,000 missing gives a quotient of 2 and a remainder of 500,000, so 3 and
      // 60000 credits.
      ulong quotient = musicMissingScore / 1000000;
      ulong remainder = musicMissingScore % 1000000;
      if(remainder != 0)
      {
        quotient++;
      }
      credits0Count = quotient * 20000;
    }

    ulong unlockAllLevelsPrice =
      PurchasesCanvas.getUnlockAllLevelsAndGalleryPrice();

    // Each ad kind that is still enabled adds 20000 credits.
    if(PlayerProfile.isInGameVideoAdsDisabled() == false)
    {
      credits0Count += 20000;
    }
    if(PlayerProfile.isInGameStaticAdsDisabled() == false)
    {
      credits0Count += 20000;
    }
    if(PlayerProfile.isMenuBannerAdsDisabled() == false)
    {
      credits0Count += 20000;
    }
    if(PlayerProfile.isInGameBannerAdsDisabled() == false)
    {
      credits0Count += 20000;
    }
    // The unlock price counts only while levels and gallery are not unlocked and
    // unlockedDifficultyLevel is below 48.
    if(PlayerProfile.isAllLevelsAndGalleryUnlocked() == false &&
        PlayerProfile.unlockedDifficultyLevel < 48)
    {
      credits0Count += unlockAllLevelsPrice;
    }
    
    // If the balance already covers all of it, including a total of 0 when nothing is left to buy,
    // every pack button is disabled.
    if(credits0Count <= PlayerProfile.curCreditsCount)
    {
      for(int i = 0; i < buyCreditsPackButtonCount; i++)
      {
        buyCreditsPackButton[i].interactable = false;
      }
    }
    else
    {
      // For now, only 1 pack is available.
      buyCreditsPackButton[0].interactable = true;
    }
  }


  // OnClick handlers.


  public void
  on_EarnCreditsLanguageButton_Click()
  {
    LanguageChoiseCanvas.activateAndSetReturnCanvas(ui);
  }


  public void
  on_ReturnFromEarnCreditsButton_Click()
  {
    if(buyInProgress == true)
    {
      return;
    }

    MainMenuCanvas.activate();
  }


  public void
  on_EarnCreditsRefreshCreditsCountButton_Click()
  {
    // Only raises the flag on TapjoyScript; no balance is requested here.
    TapjoyScript.needToGetBalance = true;
  }


  public void
  on_TapjoyCreditsButton_Click()
  {
    Tapjoy.ShowOffers();
  }


  public void
  on_BuyCreditsButton_Click(int i)
  {
    // For now, only 1 credits pack is available.
    buyInProgress = true;
    // The flag stays true until the store reports back through onCurrencyBalanceChanged or
    // onPurchaseError.
    InAppPurchaseSupport.buyCredits();
  }


  public static void
  onCurrencyBalanceChanged(int amountAdded)
  {
    buyInProgress = false;

    // Add earned credits to balance and send it to cloud.
    PlayerProfile.addEarnedCredits((ulong)amountAdded);
    MainMenuCanvas.updateCreditsCountText();
    updateEarnCreditsCountText();
    PlayerProfile.addTimeForOptionsInteraction();
    // The save data is built first, then written locally, then marked for cloud upload if logged
    // in.
    PlayerProfile.createProfileSaveData();
    PlayerProfile.saveCreatedPlayerProfileDataLocally();
    MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
    // The new balance may now cover everything still locked, which disables the pack button.
    setupControlsBasedOnCreditsCountAndMusicUnlockState();
    BottomNotificationCanvas.addMessage("+" + amountAdded + " credits");
  }


  public static void
  onPurchaseError(PurchaseFailureReason purchaseFailureReason)
  {
    buyInProgress = false;
    BottomNotificationCanvas.addMessage(
      Translation.current.purchaseError());
    // The second message shows the name of the failure reason.
    BottomNotificationCanvas.addMessage(purchaseFailureReason.ToString());
  }
}

/*
 * Runs the in-game shop where credits buy ad removal, stage unlocks, an all-levels-and-gallery
 * unlock and extra music-unlock points. setup finds the named scene objects and hides the canvas;
 * activate writes translated captions with prices, enables each button by affordability and unlock
 * state, and shows the canvas. A purchase click opens a yes/no dialog, and the yes delegate checks
 * credits again, deducts them, applies the feature through PlayerProfile and ends in
 * commonYesFinalize, which marks the profile for saving, refreshes the controls and shows this
 * canvas again. While a cloud save runs, the purchase buttons and the return button are disabled,
 * and leaving saves the profile only after a yes answer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PurchasesCanvas : MonoBehaviour
{
  /// <summary>
  /// Prices in credits; they appear in the captions and gate both the buttons and the deductions.
  /// </summary>
  public const int removeInGameVideoAdsPrice = 20000;
  public const int removeInGameStaticAdsPrice = 20000;
  public const int removeMenuBannerPrice = 20000;
  public const int removeIngameBannerPrice = 20000;
  public const int addPointsToMusicUnlockPrice = 20000;
  public const int baseUnlockAllLevelsAndGalleryPrice = 50000;
  public const int unlockNextStagePrice = 10000;
  /// <summary>
  /// This is points added, not credits charged: one purchase costs 20,000 credits and adds
  /// 1,000,000 to the music score.
  /// </summary>
  public const int addPointsToMusicUnlockAmount = 1000000;
  public static GameObject ui = null;
  private static Text purchasesCaptionText;
  private static Text purchasesCreditsCountText;
  private static Text removeInGameVideoAdsButtonText;
  private static Text removeInGameStaticAdsButtonText;
  private static Text removeMenuBannerButtonText;
  private static Text removeIngameBannerButtonText;
  private static Text unlockNextStageButtonText;
  private static Text unlockAllLevelsAndGalleryButtonText;
  private static Text addPointsToMusicUnlockButtonText;
  private static Text netUnbindText;
  private static Text pointsLeftForFullMusicUnlockText;
  private static Button removeInGameVideoAdsButton;
  private static Button removeInGameStaticAdsButton;
  private static Button removeMenuBannerButton;
  private static Button removeIngameBannerButton;
  private static Button unlockNextStageButton;
  private static Button unlockAllLevelsAndGalleryButton;
  private static Button addPointsToMusicUnlockButton;
  private static Button returnFromPurchasesButton;
  /// <summary>
  /// Cleared by activate and set by commonYesFinalize after any yes answer, even one whose purchase
  /// was skipped for lack of credits.
  /// </summary>
  private static bool needToSaveChanges;
  /// <summary>
  /// Last seen cloud-save state, so the buttons change only on a transition rather than being
  /// rewritten every frame.
  /// </summary>
  private static bool saveToCloudInProgressPrevState;
  
  
  public static void setup()
  {
    GameObject imageUi;
    SceneUtils.tryToFindMandatoryNamedObject(out imageUi, "Purchases Canvas Image");
    // Switched off here, and nothing in this class turns it back on.
    imageUi.SetActive(false);
    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Purchases Canvas"); 
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out purchasesCaptionText, "Purchases Caption Text"); 
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out purchasesCreditsCountText, "Purchases Credits Count Text"); 
   
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out removeInGameVideoAdsButtonText, "Remove In Game Video Ads Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out removeInGameStaticAdsButtonText, "Remove In Game Static Ads Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out removeMenuBannerButtonText, "Remove Menu Banner Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out removeIngameBannerButtonText, "Remove Ingame Banner Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out netUnbindText, "Net Unbind Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out unlockNextStageButtonText, "Unlock Next Stage Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out unlockAllLevelsAndGalleryButtonText, "Unlock All Levels And Gallery Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out addPointsToMusicUnlockButtonText, "Add Points To Music Unlock Button Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out pointsLeftForFullMusicUnlockText, "Points Left For Full Music Unlock Text");
   
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out removeInGameVideoAdsButton, "Remove In Game Video Ads Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out removeInGameStaticAdsButton, "Remove In Game Static Ads Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out removeMenuBannerButton, "Remove Menu Banner Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out removeIngameBannerButton, "Remove Ingame Banner Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out unlockNextStageButton, "Unlock Next Stage Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out unlockAllLevelsAndGalleryButton, "Unlock All Levels And Gallery Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out addPointsToMusicUnlockButton, "Add Points To Music Unlock Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out returnFromPurchasesButton, "Return From Purchases Button");
    
    // The canvas starts hidden until activate shows it.
    ui.SetActive(false);
  }


  public static void activate()
  {
    purchasesCaptionText.text = Translation.current.purchases();
    
    // Captions follow the pattern label, " - ", price, credits word; the same text is reused as
    // the confirmation question.
    removeInGameVideoAdsButtonText.text = Translation.current.removeInGameVideoAds() + " - " + removeInGameVideoAdsPrice + " " + Translation.current.creditsLowerCase();
    
    removeInGameStaticAdsButtonText.text = Translation.current.removeInGameStaticAds() + " - " + removeInGameStaticAdsPrice + " " + Translation.current.creditsLowerCase();
    
    removeMenuBannerButtonText.text = Translation.current.removeMenuBanner() + " - " + removeMenuBannerPrice + " " + Translation.current.creditsLowerCase();
    
    removeIngameBannerButtonText.text = Translation.current.removeIngameBanner() + " - " + removeIngameBannerPrice + " " + Translation.current.creditsLowerCase();
    
    setupUnlockNextStageButtonText();
    
    setupUnlockAllLevelsAndGalleryButtonText();
    
    addPointsToMusicUnlockButtonText.text = Translation.current.addPointsToMusicUnlock() + " - " + addPointsToMusicUnlockPrice + " " + Translation.current.creditsLowerCase();
    
    netUnbindText.text = Translation.current.netUnbind();
    
    // Buttons are set from credits and unlock state first, so the cloud-save check below can still
    // disable them all.
    setupControlsBasedOnCreditsCountAndFeatureUnlockState();
   
    needToSaveChanges = false;
    // Resetting to false makes a save that is already running look like a new transition, so the
    // check below disables the buttons at once.
    saveToCloudInProgressPrevState = false;
    checkSaveToCloudInProgressAndSetReturnPossibility();
    
    TopLevelLogic.setActiveCanvas(ui);
  }


  private static void setupUnlockNextStageButtonText()
  {
    int nextStageLevel = PlayerProfile.getNextStageLevel();
    // No stage suffix is shown when getNextStageLevel returns 0; otherwise the number shown is one
    // more than the returned value, e.g. 5 shows 6.
    unlockNextStageButtonText.text = Translation.current.unlockNextStage() + (nextStageLevel != 0 ? " (" + Translation.current.levelLetter() + (nextStageLevel + 1) + ")" : String.Empty) + " - " + unlockNextStagePrice + " " + Translation.current.creditsLowerCase();
  }


  /// <summary>The price falls with each unlocked level, so the caption is set again after a stage is bought.</summary>
  private static void setupUnlockAllLevelsAndGalleryButtonText()
  {
    unlockAllLevelsAndGalleryButtonText.text = Translation.current.unlockAllLevelsAndGallery() + " - " + getUnlockAllLevelsAndGalleryPrice() + " " + Translation.current.creditsLowerCase();
  }
  
  
  void Update()
  {
    // Polled every frame because a cloud save can start or finish while the shop is open.
    checkSaveToCloudInProgressAndSetReturnPossibility();
    
    // Escape is blocked by a running cloud save whatever the login state.
    if (Input.GetKeyDown(KeyCode.Escape) && !SynchronizationCanvas.saveToCloudInProgress)
    {
      on_ReturnFromPurchasesButton_Click();  
    }
  }
  
  
  private static void checkSaveToCloudInProgressAndSetReturnPossibility()
  {
    // Without a successful cloud login, the buttons keep the states set from credits and unlock
    // status.
    if (!PlayerProfile.loginToCloudSuccessful)
      return;
    
      
    if (SynchronizationCanvas.saveToCloudInProgress) // blocking control interface changes during data exchange
    {
      // Acts only on the first frame of a save; later frames find the flag already set.
      if (!saveToCloudInProgressPrevState)
      {
        saveToCloudInProgressPrevState = true;

        removeInGameVideoAdsButton.interactable = false;
        removeInGameStaticAdsButton.interactable = false;
        removeMenuBannerButton.interactable = false;
        removeIngameBannerButton.interactable = false;
        unlockNextStageButton.interactable = false;
        unlockAllLevelsAndGalleryButton.interactable = false;
        addPointsToMusicUnlockButton.interactable = false;
        returnFromPurchasesButton.interactable = false;
      }
    }
    else
    {
      // When the save ends, the buttons are recomputed from the current credits and unlock state
      // rather than restored to what they were before the save, and return is allowed again.
      if (saveToCloudInProgressPrevState)
      {
        saveToCloudInProgressPrevState = false;

        setupControlsBasedOnCreditsCountAndFeatureUnlockState();
        returnFromPurchasesButton.interactable = true;
      }
    }
  }
  
  
  public static void setupControlsBasedOnCreditsCountAndFeatureUnlockState()
  {
    purchasesCreditsCountText.text = Translation.current.creditsUpperCase() + ": " + PlayerProfile.curCreditsCount;
    
    ulong musicTotalScore = PlayerProfile.getMusicTotalScore();
    ulong musicFullyUnlockScore = SoundAndMusicControl.getFullMusicUnlockScore();
    // The ulong subtraction runs only when the total is below the target, so it cannot wrap; e.g.
    // a target of 5,000,000 and a total of 3,200,000 show 1,800,000.
    if (musicTotalScore >= musicFullyUnlockScore)
    {
      pointsLeftForFullMusicUnlockText.text = Translation.current.musicIsFullyUnlocked();
      addPointsToMusicUnlockButton.interactable = false;
    }
    else
    {
      pointsLeftForFullMusicUnlockText.text = (musicFullyUnlockScore - musicTotalScore) + " " + Translation.current.pointsLeftForFullMusicUnlock(); 
      addPointsToMusicUnlockButton.interactable = PlayerProfile.curCreditsCount >= addPointsToMusicUnlockPrice;
    }
    
    // Each ad-removal button needs the feature still active and enough credits; with 19,999
    // credits all four are off.
    removeInGameVideoAdsButton.interactable = !PlayerProfile.isInGameVideoAdsDisabled() && PlayerProfile.curCreditsCount >= removeInGameVideoAdsPrice;
    removeInGameStaticAdsButton.interactable = !PlayerProfile.isInGameStaticAdsDisabled() && PlayerProfile.curCreditsCount >= removeInGameStaticAdsPrice;
    removeMenuBannerButton.interactable = !PlayerProfile.isMenuBannerAdsDisabled() && PlayerProfile.curCreditsCount >= removeMenuBannerPrice;
    removeIngameBannerButton.interactable = !PlayerProfile.isInGameBannerAdsDisabled() && PlayerProfile.curCreditsCount >= removeIngameBannerPrice;
    
    // The local holds the computed price, which is 0 from level 42 up and then disables the
    // button.
    ulong unlockNextStagePrice = getUnlockNextStagePrice();
    unlockNextStageButton.interactable = unlockNextStagePrice > 0 && PlayerProfile.curCreditsCount >= unlockNextStagePrice;
    
    // Level 48 matches the cutoff in getUnlockAllLevelsAndGalleryPrice, above which the price is
    // 0.
    unlockAllLevelsAndGalleryButton.interactable = !PlayerProfile.isAllLevelsAndGalleryUnlocked() && PlayerProfile.unlockedDifficultyLevel < 48 && PlayerProfile.curCreditsCount >= getUnlockAllLevelsAndGalleryPrice();
  }
  
  
  public void on_PurchaseLanguageButton_Click()
  {
    // This canvas is passed as the return target.
    LanguageChoiseCanvas.activateAndSetReturnCanvas(ui);
  }
  
  
  public void on_ReturnFromPurchasesButton_Click()
  {
    // Save order: time is added, save data is built, written locally, then the pending-upload call
    // is made.
    if (needToSaveChanges)
    {
      PlayerProfile.addTimeForOptionsInteraction();
      PlayerProfile.createProfileSaveData();
      PlayerProfile.saveCreatedPlayerProfileDataLocally();
      MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
    }
  
    // Always returns to the main menu, not to a remembered canvas.
    MainMenuCanvas.activate();
  }   
  
  
  public void on_RemoveInGameVideoAdsButton_Click()
  {
    // The confirmation repeats the button caption with its price; the yes delegate makes the
    // purchase and the no delegate only shows this canvas again.
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               removeInGameVideoAdsButtonText.text + Translation.current.areYouSure(), 
                               removeInGameVideoAds, commonNoDelegate); 
  }   
  
    
  private static void removeInGameVideoAds()
  {
    // Credits are checked again at confirmation, so a yes with too few credits deducts nothing but
    // still runs commonYesFinalize.
    if (PlayerProfile.curCreditsCount >= removeInGameVideoAdsPrice)
    {
      PlayerProfile.curCreditsCount -= removeInGameVideoAdsPrice;
      PlayerProfile.setInGameVideoAdsDisabled();
    }
    
    commonYesFinalize();
  }
  
  
  public void on_RemoveInGameStaticAdsButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               removeInGameStaticAdsButtonText.text + Translation.current.areYouSure(), 
                               removeInGameStaticAds, commonNoDelegate); 
  }   
  
    
  private static void removeInGameStaticAds()
  {
    if (PlayerProfile.curCreditsCount >= removeInGameStaticAdsPrice)
    {
      PlayerProfile.curCreditsCount -= removeInGameStaticAdsPrice;
      PlayerProfile.setInGameStaticAdsDisabled();
    }
    
    commonYesFinalize();
  }
  
  
  public void on_RemoveMenuBannerButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               removeMenuBannerButtonText.text + Translation.current.areYouSure(), 
                               removeMenuBanner, commonNoDelegate); 
  }   
  
    
  private static void removeMenuBanner()
  {
    if (PlayerProfile.curCreditsCount >= removeMenuBannerPrice)
    {
      PlayerProfile.curCreditsCount -= removeMenuBannerPrice;
      PlayerProfile.setMenuBannerAdsDisabled();
      // Besides setting the flag, any banner now on screen is hidden at once.
      TopLevelLogic.hideAnyBanner();
    }
    
    commonYesFinalize();
  }
  
  
  public void on_RemoveIngameBannerButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               removeIngameBannerButtonText.text + Translation.current.areYouSure(), 
                               removeIngameBanner, commonNoDelegate); 
  }   
  
    
  private static void removeIngameBanner()
  {
    if (PlayerProfile.curCreditsCount >= removeIngameBannerPrice)
    {
      PlayerProfile.curCreditsCount -= removeIngameBannerPrice;
      PlayerProfile.setIngameBannerAdsDisabled();
    }
    
    commonYesFinalize();
  }
  
  
  public void on_UnlockNextStageButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               unlockNextStageButtonText.text + Translation.current.areYouSure(), 
                               unlockNextStage, commonNoDelegate); 
  }   
  
  
  private static void unlockNextStage()
  {
    // The price is read again at confirmation time rather than taken from the caption.
    ulong price = getUnlockNextStagePrice();
    if (PlayerProfile.curCreditsCount >= price)
    {
      PlayerProfile.curCreditsCount -= price; 
      PlayerProfile.unlockNextStage();
      // The caption names the next stage, which has just changed, and the price of all levels fell.
      setupUnlockNextStageButtonText();
      setupUnlockAllLevelsAndGalleryButtonText();
    }
    
    commonYesFinalize();
  }
  
  
  public void on_UnlockAllLevelsAndGalleryButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               unlockAllLevelsAndGalleryButtonText.text + Translation.current.areYouSure(), 
                               unlockAllLevelsAndGallery, commonNoDelegate); 
  }   
  
  
  private static void unlockAllLevelsAndGallery()
  {
    // Recomputed here because the price depends on the unlocked level at the moment of
    // confirmation.
    ulong price = getUnlockAllLevelsAndGalleryPrice();
    if (PlayerProfile.curCreditsCount >= price)
    {
      PlayerProfile.curCreditsCount -= price; 
      PlayerProfile.setAllLevelsAndGalleryUnlocked();
    }
    
    commonYesFinalize();
  }

  public void on_AddPointsToMusicUnlockButton_Click()
  {
    YesNoDialogCanvas.activate(Translation.current.purchases(), 
                               addPointsToMusicUnlockButtonText.text + Translation.current.areYouSure(), 
                               addPointsToMusicUnlock, commonNoDelegate); 
  }   
  
  
  private static void addPointsToMusicUnlock()
  {
    if (PlayerProfile.curCreditsCount >= addPointsToMusicUnlockPrice)
    {
      PlayerProfile.curCreditsCount -= addPointsToMusicUnlockPrice; 
      // Adds 1,000,000 points to the stored music score, then recomputes the track lock states
      // from the new score.
      PlayerProfile.addValueToPrevGamesMusicTotalScore(addPointsToMusicUnlockAmount);
      SoundAndMusicControl.updateTrackLockedStateByScore();
    }
    
    commonYesFinalize();
  }  
  
  
  /// <summary>
  /// Answering no changes nothing and only shows this canvas again.
  /// </summary>
  private static void commonNoDelegate()
  {
    TopLevelLogic.setActiveCanvas(ui);
  }

  
  /// <summary>
  /// Runs after every yes answer, bought or not, so the save flag is raised even when a purchase
  /// was skipped.
  /// </summary>
  private static void commonYesFinalize()
  {
    AchievementsMenagement.setPossibleNewAchievement();
    needToSaveChanges = true;
    setupControlsBasedOnCreditsCountAndFeatureUnlockState();
    TopLevelLogic.setActiveCanvas(ui);
  }
  
  
  public static ulong getUnlockNextStagePrice()
  {
    int basicLevel = 42; 
    if (PlayerProfile.unlockedDifficultyLevel >= basicLevel) // before basicLevel known levels are locked sequentially, after that not 
      return 0;
    
    return unlockNextStagePrice;
  }
  
  
  public static ulong getUnlockAllLevelsAndGalleryPrice()
  {
    if (PlayerProfile.isAllLevelsAndGalleryUnlocked())
      return 0;
      
    int basicLevel = 48; 
    if (PlayerProfile.unlockedDifficultyLevel >= basicLevel)
      return 0;
      
    // The price falls in 48ths as levels unlock, and multiplying before dividing keeps precision:
    // level 0 costs 50,000, level 12 costs 36 * 50,000 / 48 = 37,500, and level 47 costs 50,000 /
    // 48 = 1,041 after integer division.
    return (ulong)(basicLevel - PlayerProfile.unlockedDifficultyLevel) * baseUnlockAllLevelsAndGalleryPrice / (ulong)basicLevel;
  }
}

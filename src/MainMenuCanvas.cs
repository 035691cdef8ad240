using UnityEngine;
using UnityEngine.UI;

#if UNITY_WP8
using Color=UnityEngine.Color;
#endif

public class MainMenuCanvas : MonoBehaviour
{
      const float uploadToCloudImageBlinkPeriod = 1.0f;
      const string version = "1.8.6";

    const int moreAppsReward1 = 10;
    const int moreAppsReward2 = 10;
    const int moreAppsReward3 = 10;

    const int staticAdReward1 = 10;
    const int staticAdReward2 = 10;
    const int staticAdReward3 = 10;

    public   Sprite  giftizSpriteBadge;
    public   Sprite  giftizSpriteWarning;

    public static GameObject ui;
    public static Button newGameButton;
    public static Button continueSavedGameButton;
    public static Button giftizButton;
    public static Button moreApps2Button;
    public static Button moreApps3Button;
    public static Button leaderboardButton;
    public static Button staticAd1Button;
    public static Button staticAd2Button;
    public static Button staticAd3Button;
    public static Button videoAd1Button;
    public static Button videoAd2Button;
    public static Button videoAd3Button;
    public static Button moreApps1Button;
    public static Button mainMenuEarnCreditButton;
    public static Button mainMenuShopButton;
    public static Button awardCreditsButton;
    public static Button refreshCreditsCountButton;
    public static Button enableAllAdsButton;
    public static Button mainMenuLanguageButton;
    public static Button mainMenuHelpButton;
    public static Button musicButton;
    public static Button galleryButton;
    public static Button videoGalleryButton;
    public static Button mainMenuRateThisAppButton;
    public static Button shareWithFriendsButton;

    static GameObject   tapjoyVideoAvailableButton;
    static GameObject   videoAd1ButtonText;
    static GameObject   videoAd2ButtonText;
    static GameObject   videoAd3ButtonText;
    static GameObject   videoAd1RewardedButtonText;
    static GameObject   videoAd2RewardedButtonText;
    static GameObject   videoAd3RewardedButtonText;
    static GameObject   videoAd1RewardedSign;
    static GameObject   videoAd2RewardedSign;
    static GameObject   videoAd3RewardedSign;
    static GameObject   moreApps1ButtonText;
    static GameObject   moreApps1RewardedButtonText;
    static GameObject   moreApps1RewardedSign;
    static GameObject   moreApps2ButtonText;
    static GameObject   moreApps2RewardedButtonText;
    static GameObject   moreApps2RewardedSign;
    static GameObject   moreApps3ButtonText;
    static GameObject   moreApps3RewardedButtonText;
    static GameObject   moreApps3RewardedSign;
    static GameObject   staticAd1ButtonText;
    static GameObject   staticAd1RewardedButtonText;
    static GameObject   staticAd1RewardedSign;
    static GameObject   staticAd2ButtonText;
    static GameObject   staticAd2RewardedButtonText;
    static GameObject   staticAd2RewardedSign;
    static GameObject   staticAd3ButtonText;
    static GameObject   staticAd3RewardedButtonText;
    static GameObject   staticAd3RewardedSign;
    static GameObject   uploadToCloudFromMainMenuButton;
    static GameObject   uploadToCloudFromMainMenu2Button;
    static GameObject   zeroCreditsButton;
    static GameObject   zeroDailyRewardedAdViewButton;
    static GameObject   shareWithFriendsImage;
    static GameObject   shareWithFriendsRewardedImage;
    static GameObject   rateThisAppImage;
    static GameObject   rateThisAppRewardedImage;
    static GameObject   rateThisAppRewardedSign;
    
    static Text     bestScoreCaptionText;
    static Text     bestScoreValueText;
    static Text     gameTitleText;
    static Text     newGameButtonText;
    static Text     continueSavedGameButtonText;
    static Text     versionAndLevelCountText;
    static Text     creditsCountCaptionText;
    static Text     creditsCountValueText;
    static Text     videoGalleryButtonText;
    static Text     shareWithFriendsRewardedSignText;
    static Text     advertisementsCaptionText;
    
    static GiftizBinding.GiftizButtonState lastGiftizButtonState = GiftizBinding.GiftizButtonState.none;

    static Image    uploadToCloudFromMainMenuButtonImage;
    static Image    uploadToCloudFromMainMenu2ButtonImage;
    static Image    uploadToCloudFromMainMenuButtonImageInner;
    static Image    uploadToCloudFromMainMenu2ButtonImageInner;

    static Image    giftizSignImage;

    static float uploadToCloudImageBlinkTime = uploadToCloudImageBlinkPeriod;
    static readonly Color maxUploadToCloudColor = new Color32(255, 255, 255, 255);
    static readonly Color minUploadToCloudColor = new Color32(176, 176, 176, 255);

    public static MainMenuCanvas singleton;

    public static bool   continueSavedGameAllowed;
    static int  prevAvailableRewardedPublicationsCount = -1;

    static byte adColonyAdsInterleave = 0;

    void Awake()
    {
        if (singleton == null)
            singleton = this;
        else
            TopLevelLogic.LogErrorMustBeOnlyOne("MainMenuCanvas");
    }

    public static void setup()
    {
        GameObject  backgoundImageObject;
        SceneUtils.tryToFindMandatoryNamedObject(out backgoundImageObject, "Main Menu Canvas Image");
        backgoundImageObject.SetActive(false);

        SceneUtils.tryToFindMandatoryNamedObject                (out ui, "Main Menu Canvas");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out gameTitleText, "Game Title Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out newGameButton, "New Game Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out newGameButtonText, "New Game Button Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out continueSavedGameButtonText, "Continue Saved Game Button Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out continueSavedGameButton, "Continue Saved Game Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out mainMenuEarnCreditButton, "Main Menu Earn Credit Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out mainMenuShopButton, "Main Menu Shop Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out awardCreditsButton, "Award Credits Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out enableAllAdsButton, "Enable All Ads Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out refreshCreditsCountButton, "Refresh Credits Count Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out giftizButton, "Giftiz Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out leaderboardButton, "Leaderboard Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out giftizSignImage, "Giftiz Sign Image");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out bestScoreCaptionText, "Best Score Caption Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out bestScoreValueText, "Best Score Value Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out creditsCountCaptionText, "Credits Count Caption Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out creditsCountValueText, "Credits Count Value Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out advertisementsCaptionText, "Advertisements Caption Text");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out versionAndLevelCountText, "Version And Level Count Text");

        SceneUtils.tryToFindMandatoryNamedObject    (out rateThisAppImage, "Main Menu Rate This App Image");
        SceneUtils.tryToFindMandatoryNamedObject    (out rateThisAppRewardedImage, "Main Menu Rate This App Rewarded Image");
        SceneUtils.tryToFindMandatoryNamedObject    (out rateThisAppRewardedSign, "Main Menu Rate This App Rewarded Sign");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out videoGalleryButtonText, "Video Gallery Button Text");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out moreApps1Button, "MoreApps 1 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps1ButtonText, "MoreApps 1 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps1RewardedButtonText, "MoreApps 1 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps1RewardedSign, "MoreApps 1 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out moreApps2Button, "MoreApps 2 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps2ButtonText, "MoreApps 2 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps2RewardedButtonText, "MoreApps 2 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps2RewardedSign, "MoreApps 2 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out moreApps3Button, "MoreApps 3 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps3ButtonText, "MoreApps 3 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps3RewardedButtonText, "MoreApps 3 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out moreApps3RewardedSign, "MoreApps 3 Rewarded Sign");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out staticAd1Button, "StaticAd 1 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd1ButtonText, "StaticAd 1 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd1RewardedButtonText, "StaticAd 1 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd1RewardedSign, "StaticAd 1 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out staticAd2Button, "StaticAd 2 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd2ButtonText, "StaticAd 2 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd2RewardedButtonText, "StaticAd 2 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd2RewardedSign, "StaticAd 2 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out staticAd3Button, "StaticAd 3 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd3ButtonText, "StaticAd 3 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd3RewardedButtonText, "StaticAd 3 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out staticAd3RewardedSign, "StaticAd 3 Rewarded Sign");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out videoAd1Button, "VideoAd 1 Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out videoAd2Button, "VideoAd 2 Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out videoAd3Button, "VideoAd 3 Button");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd1ButtonText, "VideoAd 1 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd2ButtonText, "VideoAd 2 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd3ButtonText, "VideoAd 3 Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd1RewardedButtonText, "VideoAd 1 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd2RewardedButtonText, "VideoAd 2 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd3RewardedButtonText, "VideoAd 3 Rewarded Button Text");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd1RewardedSign, "VideoAd 1 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd2RewardedSign, "VideoAd 2 Rewarded Sign");
        SceneUtils.tryToFindMandatoryNamedObject                    (out videoAd3RewardedSign, "VideoAd 3 Rewarded Sign");

        SceneUtils.tryToFindMandatoryNamedObject(out tapjoyVideoAvailableButton, "Tapjoy Video Available Button");

        SceneUtils.tryToFindMandatoryNamedObject    (out uploadToCloudFromMainMenuButton, "Upload To Cloud From Main Menu Button");
        SceneUtils.tryToFindMandatoryNamedObject    (out uploadToCloudFromMainMenu2Button, "Upload To Cloud From Main Menu 2 Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out uploadToCloudFromMainMenuButtonImage, "Upload To Cloud From Main Menu Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out uploadToCloudFromMainMenu2ButtonImage, "Upload To Cloud From Main Menu 2 Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out uploadToCloudFromMainMenuButtonImageInner, "Upload To Cloud From Main Menu Button Image");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out uploadToCloudFromMainMenu2ButtonImageInner, "Upload To Cloud From Main Menu 2 Button Image");

        SceneUtils.tryToFindMandatoryNamedObject    (out zeroCreditsButton, "Zero Credits Button");
        SceneUtils.tryToFindMandatoryNamedObject    (out zeroDailyRewardedAdViewButton, "Zero Daily Rewarded Ad View Button");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>         (out mainMenuLanguageButton, "Main Menu Language Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>         (out mainMenuHelpButton, "Main Menu Help Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>  (out musicButton, "Music Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>         (out galleryButton, "Gallery Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>         (out videoGalleryButton, "Video Gallery Button");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>   (out mainMenuRateThisAppButton, "Main Menu Rate This App Button");

        SceneUtils.tryToFindMandatoryNamedObjectComponent<Button> (out shareWithFriendsButton, "Share With Friends Button");
        SceneUtils.tryToFindMandatoryNamedObject    (out shareWithFriendsImage, "Share With Friends Image");
        SceneUtils.tryToFindMandatoryNamedObject    (out shareWithFriendsRewardedImage, "Share With Friends Rewarded Image");
        SceneUtils.tryToFindMandatoryNamedObjectComponent<Text> (out shareWithFriendsRewardedSignText, "Share With Friends Rewarded Sign Text");
        
        awardCreditsButton.gameObject.SetActive(false);
        enableAllAdsButton.gameObject.SetActive(false);
        
        tapjoyVideoAvailableButton.SetActive(false);
        zeroCreditsButton.SetActive(false);
        zeroDailyRewardedAdViewButton.SetActive(false);
        
        uploadToCloudFromMainMenuButton.SetActive(false);
        uploadToCloudFromMainMenu2Button.SetActive(false);
        
        giftizSignImage.gameObject.SetActive(false);
        ui.SetActive(false);
    }

    public static void activate()
    {
        gameTitleText.text = Translation.current.colorTubes();

        newGameButtonText.text = Translation.current.newGame();
        continueSavedGameButtonText.text = Translation.current.continueSavedGame();

        videoGalleryButtonText.text = Translation.current.videoGalleryMainMenu();
        advertisementsCaptionText.text = Translation.current.advertising();

        versionAndLevelCountText.text = (Translation.current.versionNumberAfterText() ? Translation.current.version() + version
                                                                                      : version + Translation.current.version())
                                                                                      + "     " + (Translation.current.levelsAfterNumber() ? (GameLogic.levelsCount.ToString() + Translation.current.levels())
                                                                                                                                   :  Translation.current.levels() + GameLogic.levelsCount.ToString());
        updateBestScoreText();
        updateCreditsCountText();

        if (PlayerProfile.isNeedToShowRewardedRateThisApp())
        {
            rateThisAppRewardedSign.SetActive(true);
            rateThisAppRewardedImage.SetActive(true);
            rateThisAppImage.SetActive(false);
        }
        else
        {
            rateThisAppRewardedSign.SetActive(false);
            rateThisAppRewardedImage.SetActive(false);
            rateThisAppImage.SetActive(true);
        }

        updateGiftizButtonSpriteIfRequired();
        checkSaveToCloudInProgressAndSetButtonsInteractivity();
        checkShareWithFriendsState();
        
        leaderboardButton.interactable = PlayerProfile.loginToCloudSuccessful;
        TopLevelLogic.setActiveCanvas(ui);
    }

    void Update()
    {
        if (ui == null)
            return;

        updateGiftizButtonSpriteIfRequired();
        
        checkSaveToCloudInProgressAndSetButtonsInteractivity();
        checkShareWithFriendsState();
        updateUploadToCloudBlink();
    }

    static void updateUploadToCloudBlink()
    {
        uploadToCloudImageBlinkTime -= Time.deltaTime;
        if (uploadToCloudImageBlinkTime <= 0)
            uploadToCloudImageBlinkTime = uploadToCloudImageBlinkPeriod;

        float lerpT = uploadToCloudImageBlinkTime / uploadToCloudImageBlinkPeriod;
        Color lerpColor = Color.Lerp(minUploadToCloudColor, maxUploadToCloudColor, lerpT);
        uploadToCloudFromMainMenuButtonImage.color = lerpColor;
        uploadToCloudFromMainMenu2ButtonImage.color = lerpColor;
        uploadToCloudFromMainMenuButtonImageInner.color = lerpColor;
        uploadToCloudFromMainMenu2ButtonImageInner.color = lerpColor;
    }

    public static void updateBestScoreText()
    {
        if (PlayerProfile.bestGameScore > 0)
        {
            bestScoreCaptionText.text = Translation.current.bestScore();
            bestScoreValueText.text = PlayerProfile.bestGameScore.ToString();
        }
        else
        {
            bestScoreCaptionText.text = string.Empty;
            bestScoreValueText.text = string.Empty;
        }
    }

    public static void updateCreditsCountText()
    {
        creditsCountValueText.text = PlayerProfile.curCreditsCount.ToString();
    }
    
    static void checkSaveToCloudInProgressAndSetButtonsInteractivity()
    {
        if (ui == null)
            return;

        bool    saveToCloudNotInProgress = ! SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud();
        bool    menuButtonsAllowed = true;
        
        bool    basicButtonsAllowed = saveToCloudNotInProgress;
        newGameButton.interactable = basicButtonsAllowed;
        refreshCreditsCountButton.interactable = basicButtonsAllowed;
        giftizButton.interactable  = saveToCloudNotInProgress;
        mainMenuEarnCreditButton.interactable = basicButtonsAllowed;
        mainMenuShopButton.interactable = basicButtonsAllowed;
        
        continueSavedGameButton.interactable = continueSavedGameAllowed && menuButtonsAllowed;
        mainMenuLanguageButton.interactable = menuButtonsAllowed;
        mainMenuHelpButton.interactable = menuButtonsAllowed;
        musicButton.interactable = menuButtonsAllowed;
        galleryButton.interactable = menuButtonsAllowed;
        videoGalleryButton.interactable = menuButtonsAllowed;
            
        mainMenuRateThisAppButton.interactable = saveToCloudNotInProgress;
            
        shareWithFriendsButton.interactable = basicButtonsAllowed;

        moreApps1Button.interactable = saveToCloudNotInProgress;
        bool buttonState = PlayerProfile.moreAppsRewardedAdsCounter1.isAllowedToShowRewardedAd();
        moreApps1ButtonText.SetActive(!buttonState);
        moreApps1RewardedButtonText.SetActive(buttonState);
        moreApps1RewardedSign.SetActive(buttonState);

        moreApps2Button.interactable = saveToCloudNotInProgress;
        buttonState = PlayerProfile.moreAppsRewardedAdsCounter2.isAllowedToShowRewardedAd();
	    moreApps2ButtonText.SetActive(!buttonState);
	    moreApps2RewardedButtonText.SetActive(buttonState);
	    moreApps2RewardedSign.SetActive(buttonState);

        moreApps3Button.interactable = saveToCloudNotInProgress;
        buttonState = PlayerProfile.moreAppsRewardedAdsCounter3.isAllowedToShowRewardedAd();
        moreApps3ButtonText.SetActive(!buttonState);
        moreApps3RewardedButtonText.SetActive(buttonState);
        moreApps3RewardedSign.SetActive(buttonState);

        
        bool    staticAdAvailable = FacebookAdsScript.isInterstitialAvailable();
        staticAd1Button.interactable  = staticAdAvailable && saveToCloudNotInProgress;
        buttonState = staticAdAvailable && PlayerProfile.staticAdRewardedAdsCounter1.isAllowedToShowRewardedAd();
        staticAd1ButtonText.SetActive(!buttonState);
        staticAd1RewardedButtonText.SetActive(buttonState);
        staticAd1RewardedSign.SetActive(buttonState);

        staticAdAvailable = AdBuddizScript.isInterstitialAvailable();
        staticAd2Button.interactable  = saveToCloudNotInProgress && staticAdAvailable;
        buttonState = staticAdAvailable && PlayerProfile.staticAdRewardedAdsCounter2.isAllowedToShowRewardedAd();
        staticAd2ButtonText.SetActive(!buttonState);
        staticAd2RewardedButtonText.SetActive(buttonState);
        staticAd2RewardedSign.SetActive(buttonState);

        staticAdAvailable = RevMobScript.isFullscreenAvailable();
        staticAd3Button.interactable  = saveToCloudNotInProgress && staticAdAvailable;
        buttonState = staticAdAvailable && PlayerProfile.staticAdRewardedAdsCounter3.isAllowedToShowRewardedAd();
        staticAd3ButtonText.SetActive(!buttonState);
        staticAd3RewardedButtonText.SetActive(buttonState);
        staticAd3RewardedSign.SetActive(buttonState);

        bool    vungleVideoAvailable = VungleScript.isVideoAvailable();
        bool    vungleVideoWithRewardAvailable = vungleVideoAvailable && VungleScript.isDailyRewardAvailable();
        
        bool    adColonyUnrewardedVideoAvailable = AdColonyScript.isRewardedOrUnrewardedVideoAvailable();
        bool    adColonyRewardedVideoAvailable = adColonyUnrewardedVideoAvailable && AdColonyScript.isDailyRewardAvailable();

        buttonState = vungleVideoWithRewardAvailable || adColonyRewardedVideoAvailable;
        videoAd1ButtonText.SetActive(!buttonState);
        videoAd1RewardedButtonText.SetActive(buttonState);
        videoAd1RewardedSign.SetActive(buttonState);
        
        videoAd1Button.interactable  = saveToCloudNotInProgress 
                                    && (vungleVideoAvailable || adColonyUnrewardedVideoAvailable);

        staticAdAvailable = AppLovinScript.isRewardedVideoOrInterstitialAvailable();
        buttonState = staticAdAvailable && AppLovinScript.isDailyRewardAvailable();
        videoAd2ButtonText.SetActive(!buttonState);
        videoAd2RewardedButtonText.SetActive(buttonState);
        videoAd2RewardedSign.SetActive(buttonState);

        videoAd2Button.interactable = saveToCloudNotInProgress && staticAdAvailable;

        bool    unityAdsUnrewardedVideoAvailable = UnityAdsScript.isRewardedOrUnrewardedVideoAvailable();
        bool    unityAdsVideoWithRewardAvailable = unityAdsUnrewardedVideoAvailable && UnityAdsScript.isDailyRewardAvailable();
        
        videoAd3ButtonText.SetActive(!unityAdsVideoWithRewardAvailable);
        videoAd3RewardedButtonText.SetActive(unityAdsVideoWithRewardAvailable);
        videoAd3RewardedSign.SetActive(unityAdsVideoWithRewardAvailable);

        videoAd3Button.interactable = saveToCloudNotInProgress && unityAdsUnrewardedVideoAvailable;
    }
    
    static void checkShareWithFriendsState()
    {
        int availableRewardedPublicationsCount = PlayerProfile.availableRewardedPublicationsCount();
        if (availableRewardedPublicationsCount == prevAvailableRewardedPublicationsCount)
            return;
        prevAvailableRewardedPublicationsCount = availableRewardedPublicationsCount;
            
        if (availableRewardedPublicationsCount == 0)
        {
            shareWithFriendsRewardedSignText.gameObject.SetActive(false);
            shareWithFriendsRewardedImage.SetActive(false);
            shareWithFriendsImage.SetActive(true);
        }
        else
        {
            shareWithFriendsRewardedSignText.text = availableRewardedPublicationsCount.ToString() + '$';
            shareWithFriendsRewardedSignText.gameObject.SetActive(true);
            shareWithFriendsRewardedImage.SetActive(true);
            shareWithFriendsImage.SetActive(false);
        }
    }
    
    public void on_NewGameButton_Click()
    {
        if (continueSavedGameAllowed)
        {
            YesNoDialogCanvas.activate(Translation.current.deleteSaveGameCaption(), Translation.current.deleteSaveGameText(), SetupNewGameCanvas.activate, activate);
        }
        else
        {
            SetupNewGameCanvas.activate();
        }
    }

    public void on_ContinueSavedGameButton_Click()
    {
        GameCanvas.activate();
    }

    public void on_MusicButton_Click()
    {
        MusicCanvas.activateAndSetReturnCanvas(ui);
    }

    public void on_GalleryButton_Click()
    {
        GalleryCanvas.activateAndSetReturnCanvas(ui);
    }

    public void on_VideoGalleryButton_Click()
    {
        VideoGalleryCanvas.activateAndSetReturnCanvas(ui);
    }

    public void on_MoreAppsButton_Click(int index)
    {
        switch(index)
        {
            case 1:
                {
                    if (PlayerProfile.moreAppsRewardedAdsCounter1.isAllowedToShowRewardedAd())
                    {
                        PlayerProfile.moreAppsRewardedAdsCounter1.registerNewRewardedAd();
                        TopLevelLogic.addStaticAdsCreditsAndShowNotification(moreAppsReward1);
                        setPendingUploadToCloudIfLoggedIn();
                    }
                    AppBrainScript.tryToShowInterstitial();
                }
                break;
                
            case 2:
                {
                    if (PlayerProfile.moreAppsRewardedAdsCounter2.isAllowedToShowRewardedAd())
                    {
                        PlayerProfile.moreAppsRewardedAdsCounter2.registerNewRewardedAd();
                        TopLevelLogic.addStaticAdsCreditsAndShowNotification(moreAppsReward2);
                        setPendingUploadToCloudIfLoggedIn();
                    }
                    AppBrainScript.showOfferWall();
                }
                break;
                
            case 3:
                {
                    if (PlayerProfile.moreAppsRewardedAdsCounter3.isAllowedToShowRewardedAd())
                    {
                        PlayerProfile.moreAppsRewardedAdsCounter3.registerNewRewardedAd();
                        TopLevelLogic.addStaticAdsCreditsAndShowNotification(moreAppsReward3);
                        setPendingUploadToCloudIfLoggedIn();
                    }
                    TapjoyScript.showOfferWall();
                }
                break;
        }
    }        

    public void on_StaticAdButton_Click(int index)
    {
        TopLevelLogic.isInGameInterstitialSequence = false;

        switch (index)
        {
            case 1:
            {
                if (PlayerProfile.staticAdRewardedAdsCounter1.isAllowedToShowRewardedAd())
                {
                    PlayerProfile.staticAdRewardedAdsCounter1.registerNewRewardedAd();
                    TopLevelLogic.addStaticAdsCreditsAndShowNotification(staticAdReward1);
                    setPendingUploadToCloudIfLoggedIn();
                }
                FacebookAdsScript.showInterstitialIfAvailable();
                break;
            }

            case 2:
            {
                if (! AdBuddizScript.isInterstitialAvailable()) 
                    break;
                    
                if (PlayerProfile.staticAdRewardedAdsCounter2.isAllowedToShowRewardedAd())
                {
                    PlayerProfile.staticAdRewardedAdsCounter2.registerNewRewardedAd();
                    TopLevelLogic.addStaticAdsCreditsAndShowNotification(staticAdReward2);
                    setPendingUploadToCloudIfLoggedIn();
                }
                AdBuddizScript.showInterstitialIfAvailable();
                break;
            }

            case 3:
            {
                if (! RevMobScript.isFullscreenAvailable()) 
                    break;

                if (PlayerProfile.staticAdRewardedAdsCounter3.isAllowedToShowRewardedAd())
                {
                    PlayerProfile.staticAdRewardedAdsCounter3.registerNewRewardedAd();
                    TopLevelLogic.addStaticAdsCreditsAndShowNotification(staticAdReward3);
                    setPendingUploadToCloudIfLoggedIn();
                }
                RevMobScript.showFullScreenIfAvailable();
                break;
            }
        }
    }

    public void on_VideoAdButton_Click(int index)
    {
        TopLevelLogic.isInGameInterstitialSequence = false;

        switch (index)
        {
            case 1:
            {
                if (adColonyAdsInterleave == 0)
                {
                    if (AdColonyScript.isDailyRewardedVideoAvailable())
                        AdColonyScript.playDailyRewardedVideoIfAvailable();
                    else if (VungleScript.isDailyRewardedVideoAvailable()) 
                        VungleScript.playDailyRewardedVideoIfAvailable();
                    else if (AdColonyScript.isRewardedOrUnrewardedVideoAvailable())
                        AdColonyScript.playRewardedOrUnrewardedVideoIfAvailable();
                    else if (VungleScript.isVideoAvailable()) 
                        VungleScript.playVideoIfAvailable();
                        
                    adColonyAdsInterleave = 1;
                }
                else
                {
                    if (VungleScript.isDailyRewardedVideoAvailable()) 
                        VungleScript.playDailyRewardedVideoIfAvailable();
                    else if (AdColonyScript.isDailyRewardedVideoAvailable())
                        AdColonyScript.playDailyRewardedVideoIfAvailable();
                    else if (VungleScript.isVideoAvailable()) 
                        VungleScript.playVideoIfAvailable();
                    else if (AdColonyScript.isRewardedOrUnrewardedVideoAvailable())
                        AdColonyScript.playRewardedOrUnrewardedVideoIfAvailable();
                        
                    adColonyAdsInterleave = 0;
                }
            }
            break;

            case 2:
            {
                if (AppLovinScript.isDailyRewardedVideoAvailable())
                    AppLovinScript.playDailyRewardedVideoIfAvailable();
                else if (AppLovinScript.isRewardedVideoOrInterstitialAvailable())
                    AppLovinScript.playRewardedVideoOrInterstitial();
            }
            break;
                    
            case 3:
            {
                if (UnityAdsScript.isDailyRewardedVideoAvailable())
                    UnityAdsScript.playDailyRewardedVideoIfAvailable();
                else if (UnityAdsScript.isRewardedOrUnrewardedVideoAvailable())
                    UnityAdsScript.playRewardedOrUnrewardedVideoIfAvailable();
            }
            break;
        }
    }
    
    public void on_MainMenuHelpButton_Click()
    {
        HelpCanvas.activateAndSetReturnCanvas(ui);
    }

    public void on_MainMenuRateThisAppButton_Click()
    {
        PlayerProfile.gotoMarket();
        
        if (PlayerProfile.isNeedToShowRewardedRateThisApp())
        {
            PlayerProfile.setRewardedRateButtonPresedAndAddReward();
            rateThisAppRewardedSign.SetActive(false);
            rateThisAppRewardedImage.SetActive(false);
            rateThisAppImage.SetActive(true);
        }
    }

    public void on_MainMenuGiftizButton_Click()
    {
        GiftizBinding.buttonClicked();
    }
    
    public void on_MainMenuLanguageButton_Click()
    {
        LanguageChoiseCanvas.activateAndSetReturnCanvas(ui);
    }

    public static void updateGiftizButtonSpriteIfRequired()
    {
        if (lastGiftizButtonState == GiftizBinding.giftizButtonState)
            return;

        lastGiftizButtonState = GiftizBinding.giftizButtonState;
        
        Sprite  sprite = null;
        switch (GiftizBinding.giftizButtonState)
        {
            case   GiftizBinding.GiftizButtonState.badge:
               sprite = singleton.giftizSpriteBadge;
               break;

            case   GiftizBinding.GiftizButtonState.warning:
               sprite = singleton.giftizSpriteWarning;
               break;
        }

        if (sprite == null)
        {
            giftizSignImage.gameObject.SetActive(false);
        }
        else
        {
            giftizSignImage.sprite = sprite;
            giftizSignImage.gameObject.SetActive(true);
        }
    }

    public void  on_MainMenuEarnCreditButton_Click()
    {
        EarnCreditsCanvas.activate();
    }
    
    public void  on_MainMenuShopButton_Click()
    {
        PurchasesCanvas.activate();
    }

    public void  on_AwardCreditsButton_Click()
    {
    }

    public void  on_RefreshCreditsCountButton_Click()
    {
        TapjoyScript.needToGetBalance = true;
    }

    public void  on_EnableAllAdsButton_Click()
    {
    }

    public void on_UploadToCloudFromMainMenuButton_Click()
    {
        uploadToCloudFromMainMenu();

        PlayerProfile.updateLeaderboardsIfLoggedIn();
    }

    static void uploadToCloudFromMainMenu()
    {
        uploadToCloudFromMainMenuButton.SetActive(false);
        uploadToCloudFromMainMenu2Button.SetActive(false);
        SynchronizationCanvas.tryToSaveCreatedProfileAndSaveGameToCloudIfPossible();
    }

    public void on_ZeroCreditsButton_Click()
    {
    }

    public void on_ZeroDailyRewardedAdViewButton_Click()
    {
    }

    public static void setPendingUploadToCloudIfLoggedIn()
    {
        if (!PlayerProfile.loginToCloudSuccessful)
            return;

        if (PlayerProfile.isMenuBannerAdsDisabled())
            uploadToCloudFromMainMenuButton.SetActive(true);
         else
            uploadToCloudFromMainMenu2Button.SetActive(true);
    }

    public void  on_ShareWithFriendsButton_Click()
    {
        ShareWithFriendsCanvas.activateAndSetReturnCanvas(ui);
    }

    public void on_LeaderboardButton_Click()
    {
        PlayerProfile.showLeaderBoardIfLoggedIn();
    }
}

/*
 * Acts as the scene's central driver: it skips a few frames, then runs loading in stages across
 * many frames (interface setup, material init, mesh setup) and reports progress to
 * GameLoadingCanvas. After loading, each frame it checks for ad load failures, advances the
 * in-game interstitial timer and polls the pending-interstitial and banner-restore timers. Shared
 * static state tracks the active canvas and which of two banner scripts is showing (anyBannerIndex
 * 0 for GoogleMobileAdsScript, 1 for RevMobScript). tryToShowInterstitialAndRequestAnother offers
 * a rewarded video from the first ready provider, found round-robin. Otherwise it steps through a
 * fixed interstitial sequence whose entries fall back to other providers. Logged errors are
 * collected in errMsg and drawn by OnGUI.
 */
using UnityEngine;

public class TopLevelLogic : MonoBehaviour
{
    /// <summary>
    /// Compared with inGameInterstitialTimer in isTimeToShowInGameInterstitial. The timer only
    /// grows while the game canvas, or a gallery view opened from it, is current, so this means 400
    /// seconds of that time, not wall-clock time.
    /// </summary>
    private const int               inGameInterstitialIntervalSeconds = 400;
    /// <summary>
    /// Loaded into anyBannerRestoreCountdown on every player interaction that calls
    /// temporaryHideAnyBannerAfterPlayerInteraction.
    /// </summary>
    private const float teporaryBannerDisableTimeOut = 20f; // seconds

    /// <summary>
    /// The single canvas object that is currently active; setActiveCanvas deactivates it before
    /// activating the next, and Update compares it with each canvas's ui object.
    /// </summary>
    public  static GameObject       currentCanvas;
    /// <summary>
    /// Found by name in setupInterfaces. It must be set before setActiveCanvas is called with
    /// GameCanvas.ui, which switches it on and off.
    /// </summary>
    private static GameObject       cycleDeletionGame;
    /// <summary>
    /// Accumulates Time.deltaTime in Update and goes back to zero only through
    /// resetInterstitialTimer.
    /// </summary>
    private static double           inGameInterstitialTimer;
    private        bool             initialized;
    /// <summary>
    /// Counted down by checkIfBannerNeedToBeShownAfterTemporaryHide only while the game canvas is
    /// active and the banner is hidden. It starts at 0, so a banner hidden on the game canvas for
    /// another reason is restored on the next frame.
    /// </summary>
    private static float            anyBannerRestoreCountdown;
    /// <summary>
    /// Update returns early for the first 10 frames before any loading step starts.
    /// </summary>
    private        int              startFramesToSkip = 10;
    /// <summary>
    /// While true, showOrHideInGameBannerIfRequired hides the banner and the restore countdown does
    /// not run. Switching to any non-game canvas clears it.
    /// </summary>
    public  static bool             isInGameBannerAdsTooSlow = false;
    /// <summary>
    /// Set by showAnyBanner and by the in-game show path; cleared only by hideAnyBanner.
    /// </summary>
    public  static bool             isAnyBannerVisible = false;
    /// <summary>
    /// 0 means the GoogleMobileAdsScript banner was chosen last, 1 means RevMobScript;
    /// hideAnyBanner reads it to hide the matching one. Starting at 1 makes the first showAnyBanner
    /// call pick the Google banner.
    /// </summary>
    private static byte             anyBannerIndex = 1;
    /// <summary>
    /// Filled by handleLog and drawn on screen by OnGUI.
    /// </summary>
    public  static string           errMsg = string.Empty;          // для вывода отладочной информации
    public  static string           errStackTrace = string.Empty;   // для вывода отладочной информации

    // video playing
    private static byte videoDelegateIndex = 0;
    /// <summary>
    /// Readiness checks used by the search loop in tryToShowInterstitialAndRequestAnother; entry i
    /// belongs to the same provider as entry i of tryToShowVideoDelegates.
    /// </summary>
    private static TryToShowVideoDelegate[] isReadyVideoDelegates =
    {
        isReadyUnityAdsRewardedOrUnrewardedVideo,
        isReadyAppLovinVideo,
        isReadyAdColonyRewardedOrUnrewardedVideo,
        isReadyVungleVideo
    };
    /// <summary>
    /// Playback calls made after the user accepts; the bool each one returns is ignored by
    /// userAgreedToWatchVideo.
    /// </summary>
    private static TryToShowVideoDelegate[] tryToShowVideoDelegates =
    {
        tryToShowUnityAdsRewardedOrUnrewardedVideo,
        tryToShowAppLovinVideo,
        tryToShowAdColonyRewardedOrUnrewardedVideo,
        tryToShowVungleVideo
    };
    /// <summary>
    /// Credits offered and granted for each provider, read at videoDelegateIndex.
    /// </summary>
    private static uint[] videoRewards =       // parallel to "delegate"s
        {50, 50, 50, 50};

    // static interstitials
    private delegate bool TryShowInterstitialDelegate();
    /// <summary>
    /// A run of static interstitials walks this array in order and wraps around. Across the 16
    /// entries the AdMob method appears 5 times, Facebook 5, AdBuddiz 4 and RevMob 2, and each
    /// entry tries other providers when its own has nothing ready.
    /// </summary>
    private static TryShowInterstitialDelegate[] interstitialDelegateSequence =
    {
        tryToShowAdMobInterstitial,
        tryToShowFacebookInterstitial,
        tryToShowFacebookInterstitial,
        tryToShowAdBuddizInterstitial,
        tryToShowAdBuddizInterstitial,
        tryToShowAdMobInterstitial,
        tryToShowRevMobInterstitial,
        tryToShowFacebookInterstitial,
        tryToShowAdMobInterstitial,
        tryToShowAdBuddizInterstitial,
        tryToShowAdMobInterstitial,
        tryToShowFacebookInterstitial,
        tryToShowAdMobInterstitial,
        tryToShowAdBuddizInterstitial,
        tryToShowRevMobInterstitial,
        tryToShowFacebookInterstitial
    };

    /// <summary>
    /// interstitialCurStartIndex is where the next run begins, interstitialSequenceLength is how
    /// many entries the current run may still show, and interstitialCurIndex is the next entry to
    /// show.
    /// </summary>
    private static int      interstitialCurStartIndex = 0,
                            interstitialSequenceLength,
                            interstitialCurIndex;

    /// <summary>
    /// Set to true each time initStaticInterstitialSequence starts a run.
    /// </summary>
    public static bool      isInGameInterstitialSequence;


    private void Awake()
    {
        // Registered in Awake so that errors raised during the loading steps in Update are already
        // captured.
        Application.RegisterLogCallback       ( handleLog );
    }


    public static void LogErrorMustBeOnlyOne(string className)
    {
        Debug.LogError(string.Format("There must be only one {0} in the scene", className));
    }


    /// <summary>
    /// Keeps only Error and Exception entries and ignores every other log type. The size check runs
    /// before appending, so errMsg can pass 10000 characters by one entry, after which new entries
    /// are dropped.
    /// </summary>
    private static void handleLog(string logString, string stackTrace, LogType type)
    {
        if (type == LogType.Error)
        {
            if (errMsg.Length > 10000)
                return;

            // Adds a blank line between entries, because the previous entry ends with its stack
            // trace.
            if (errMsg != string.Empty)
                errMsg += "\r\n";
            errMsg += "Error: " + logString + "\r\n";
                errMsg += stackTrace;
        }
        else if (type == LogType.Exception)
        {
            if (errMsg.Length > 10000)
                return;

            if (errMsg != string.Empty)
                errMsg += "\r\n";
            errMsg += "Exception: " + logString + "\r\n";
                errMsg += stackTrace;
        }
    }


    /// <summary>
    /// Loading is spread over frames: each call does one step and returns, and only after
    /// initialized is set does the per-frame ad and UI work run.
    /// </summary>
    private void Update()
    {
        if (startFramesToSkip > 0)
        {
            startFramesToSkip--;
            return;
        }

        if (!initialized)
        {
            int     percentage;

            // The material stage fills the first 10% of the bar through integer division; for
            // example 57 becomes 5.
            if (!MaterialGenerator.initFinished)
            {
                // On the very first pass setupInterfaces runs before the first material step. It
                // sets up and activates GameLoadingCanvas, which setProgress then updates in the
                // same frame.
                if (!MaterialGenerator.initStarted)   // если ни разу не вызывали, а только что запустили setup перед загрузкой ресурсов
                {
                    setupInterfaces();
                    MaterialGenerator.startMaterialInit();
                }

                percentage = MaterialGenerator.materialInitStepAndReturnProgress();
                GameLoadingCanvas.setProgress(percentage / 10);

                // Moves on to meshes in the same frame only when the material step reports exactly
                // 100.
                if (percentage != 100)
                    return;
            }

            // The mesh stage fills the remaining 90%: 50 gives (int)(45.0) + 10 = 55, and 100
            // gives 100.
            if (!MeshSamples.initStarted)        // если ни разу не вызывали, а только что запустили setup перед загрузкой ресурсов
                MeshSamples.setupStart();

            percentage = MeshSamples.setupStepAndReturnProgress();
            GameLoadingCanvas.setProgress((int)(percentage * 0.9f) + 10);

            // Whether loading is complete depends on MeshSamples.initFinished, not on the
            // percentage.
            if (!MeshSamples.initFinished)
                return;

            // init finished and next task started
            finalizeSetup();
            // Because this is set, finalizeSetup runs only once, and the ad checks below start on
            // the next frame.
            initialized = true;

            return;
        }

        // post initialized action

        bool advertisementProblemHandled = false;

        // A failed Google banner or interstitial load, or an AdBuddizScript error, sends the
        // player to AdvertisementProblemCanvas. That does not happen on that canvas itself, on the
        // cloud login or synchronization canvases, or while a cloud save is running or has an
        // unhandled error.
        if (!PlayerProfile.isAllAdsDisabled())
        {
            if (  GoogleMobileAdsScript.bannerLoadState    == AdMobLoadState.failedToLoad
                    ||  GoogleMobileAdsScript.interstitialLoadState  == AdMobLoadState.failedToLoad
                    ||! AdBuddizScript.noError()
               )
                if (currentCanvas  !=  AdvertisementProblemCanvas.ui  &&  currentCanvas != CloudLoginCanvas.ui  &&  currentCanvas != SynchronizationCanvas.ui  &&
                    SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud() == false
                   )
                {
                    // Progress is saved locally before the problem canvas appears, so the game can
                    // be resumed afterwards.
                    bool gameProgressesWasSavedLocally = false,
                        cancelSavingDueToInProcess = false;

                    // The else belongs to the inner if, so saving happens only on the game canvas
                    // with the interaction blocker off. On any other canvas nothing is saved and
                    // both flags stay false.
                    if (currentCanvas == GameCanvas.ui)
                        if (CycleDeletionGame.interactionBlocker.activeSelf)
                            cancelSavingDueToInProcess = true;
                        else
                        {
                            CycleDeletionGame.createSaveGameDataForSave();
                            PlayerProfile.createProfileSaveData();

                            CycleDeletionGame.saveCreatedSaveGameDataLocally();
                            PlayerProfile.saveCreatedPlayerProfileDataLocally();

                            gameProgressesWasSavedLocally = true;
                        }

                    // When saving was cancelled the canvas is not switched. The same check repeats
                    // next frame, once the blocker may be off.
                    if (!cancelSavingDueToInProcess)
                        AdvertisementProblemCanvas.activateAndSetReturnCanvas(currentCanvas, gameProgressesWasSavedLocally);      // saveState сама определит результат и по нему покажет сообщение

                    // Set even when the switch was cancelled, so the interstitial timer does not
                    // advance in that frame.
                    advertisementProblemHandled = true;
                }
        }
        

        // The timer also advances in the gallery image view when it was opened from the game
        // canvas, so looking at an image does not pause the interstitial countdown.
        if (!advertisementProblemHandled  &&  (currentCanvas == GameCanvas.ui  ||  (currentCanvas == GalleryImageViewCanvas.ui && GalleryImageViewCanvas.prevCanvas == GameCanvas.ui)))
        {
            if (!PlayerProfile.isInGameInterstitialAdsDisabled())
                inGameInterstitialTimer += Time.deltaTime;
        }

        // These run every frame, whether or not an ad problem was handled. The
        // pending-interstitial and banner-restore timers depend on Time.deltaTime being added each
        // frame.
        UploadIndicatorCanvas.showOrHideIfRequired();
        GridObject.updateCommonBinaryStateIndex();
        LightningOrientationSwitcher.updateElectricBeamScale();
        checkPendingStaticInterstitial();
        checkIfBannerNeedToBeShownAfterTemporaryHide();
    }


    void setupInterfaces()
    {
        // Translations are initialised before any canvas setup call.
        Translation.initAllTranslations();

        TimerMeshSet.setupStatic();
        SoundAndMusicControl.setup();
        MainMenuCanvas.setup();
        PurchasesCanvas.setup();
        YesNoDialogCanvas.setup();
        HelpCanvas.setup();
        SetupNewGameCanvas.setup();
        GamePausedCanvas.setup();
        MusicCanvas.setup();
        VideoGalleryCanvas.setup();
        GameCanvas.setup();
        GameFinishedCanvas.setup();
        LevelCompleteCanvas.setup();
        AdvertisementProblemCanvas.setup();
        LanguageChoiseCanvas.setup();
        CloudLoginCanvas.setup();
        FailedToSaveDataToCloudCanvas.setup();
        SynchronizationCanvas.setup();
        UploadIndicatorCanvas.setup();
        BottomNotificationCanvas.setup();
        GameLoadingCanvas.setup();
        BannerSwitchCanvas.setup();
        BannerWarningCanvas.setup();
        ShareWithFriendsCanvas.setup();
        TwitterPINInputCanvas.setup();
        SuggestToWatchVideoAdCanvas.setup();
        GalleryTextures.setup();
        GalleryImageViewCanvas.setup();
        GalleryCanvas.setup();
        EarnCreditsCanvas.setup();

        // Stores the game object in cycleDeletionGame for setActiveCanvas and finalizeSetup.
        SceneUtils.tryToFindMandatoryNamedObject ( out cycleDeletionGame, "Cycle Deletion Game" );

        // The cypher is initialised before the local profile is loaded and applied.
        PlayerProfile.initCypher();
        PlayerProfile.loadAndApplyLocalPlayerProfile();

        // Keeps the device screen from dimming or sleeping for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;      // теперь нужно всё время, т.к. где угодно может быть интерстициальное видео через AppLovin('s SDK-overlay mode)

        // Called last, after every canvas it may deactivate has been set up.
        GameLoadingCanvas.activate();   // сам установит currentCanvas, выключит который надо и закроет dictionary error
    }


    void finalizeSetup()
    {
        // The game and grid are set up before loadGame, whose result decides whether the main menu
        // offers to continue; isSaveGameExists returns the same flag.
        CycleDeletionGame.setup();
        CycleDeletionPuzzleGrid.setup();

        if (CycleDeletionGame.loadGame())
            MainMenuCanvas.continueSavedGameAllowed = true;
        else
            MainMenuCanvas.continueSavedGameAllowed = false;

        // Ad scripts are set up only here, after loading. The failure checks in Update begin on
        // the next frame, so they read states of scripts that have already been set up.
        GoogleMobileAdsScript.setup();
        AdBuddizScript.setup();
        UnityAdsScript.setup();
        AdColonyScript.setup();
        FacebookAdsScript.setup();
        AppLovinScript.setup();
        AppBrainScript.setup();
        RevMobScript.setup();
        VungleScript.setup();

        InAppPurchaseSupport.setup();

        // The game object stays hidden until setActiveCanvas activates GameCanvas.ui.
        cycleDeletionGame.SetActive(false);
        SoundAndMusicControl.musicDisabledBecauseOfGameStart = false;

        CloudLoginCanvas.activate();
        // This must be the last, as it will start loading whem MainMenuCanvas is active,
        // but for this it is necessary to finalize the menu apperance in its activate()
    }


    /// <summary>
    /// The first call finds currentCanvas null and skips deactivation. newActiveCanvas must not be
    /// null, because SetActive is called on it directly.
    /// </summary>
    public static void setActiveCanvas(GameObject newActiveCanvas)
    {
        if (currentCanvas != null)
        {
            currentCanvas.SetActive     ( false );

            // Leaving the game canvas also hides the game object, which is not a child of the
            // canvas.
            if (currentCanvas == GameCanvas.ui)
                cycleDeletionGame.SetActive ( false );
        }

        currentCanvas = newActiveCanvas;
        newActiveCanvas.SetActive ( true );

        bool    ingameBannerDisabled = PlayerProfile.isInGameBannerAdsDisabled(),
                menuBannerDisabled = PlayerProfile.isMenuBannerAdsDisabled();

        // The camera field is adjusted from the in-game banner setting on every switch, not only
        // when the game canvas is entered.
        CameraViewFieldAdjuster.setFieldDependingOnInGameBanner(!ingameBannerDisabled);

        // On the game canvas the banner choice goes through the in-game rules, the banner switch
        // UI is hidden, and exactly one of the two gallery pseudo-buttons is shown, based on
        // PlayerProfile.ingameGalleryHidden.
        if (currentCanvas == GameCanvas.ui)
        {
            showOrHideInGameBannerIfRequired();

            cycleDeletionGame.SetActive(true);
            BannerSwitchCanvas.ui.SetActive(false);

            CycleDeletionGame.updateIngameGalleryProperties();

            CycleDeletionGame.showBackgroundGalleryPseudoButton.gameObject.SetActive ( !PlayerProfile.ingameGalleryHidden );
            CycleDeletionGame.hideBackgroundGalleryPseudoButton.gameObject.SetActive ( PlayerProfile.ingameGalleryHidden );
        }
        else
        {
            // Cleared whenever the game is left, so the next entry to the game canvas tries the
            // in-game banner again.
            isInGameBannerAdsTooSlow = false;

            // showAnyBanner changes provider on every call, so each move between menu canvases
            // that show a banner alternates the two banner scripts.
            if (menuBannerDisabled || currentCanvas == PurchasesCanvas.ui  ||  currentCanvas == EarnCreditsCanvas.ui  ||  currentCanvas == AdvertisementProblemCanvas.ui  ||  currentCanvas == GameLoadingCanvas.ui  ||  currentCanvas == GalleryImageViewCanvas.ui)
                hideAnyBanner();
            else
                showAnyBanner();

            if (currentCanvas != GalleryImageViewCanvas.ui)    // этот еще раз (дополнительно) проверяет условия закрытия
                GalleryImageViewCanvas.setStandardBackground();
        }
    }


    /// <summary>
    /// In game the banner is always the RevMobScript one (index 1). A visible Google banner is
    /// replaced, a visible RevMob banner is left alone, and with no banner visible RevMob is shown.
    /// The warning canvas is activated whenever the in-game banner is allowed.
    /// </summary>
    public static void showOrHideInGameBannerIfRequired()
    {
        bool    ingameBannerDisabled = PlayerProfile.isInGameBannerAdsDisabled();

        if (!ingameBannerDisabled  &&  !isInGameBannerAdsTooSlow)
        {
            bool    needToShowBanner = false;

            if (isAnyBannerVisible)
            {
                if (anyBannerIndex == 0)
                {
                    GoogleMobileAdsScript.tryToHideBanner();
                    needToShowBanner = true;
                }
            }
            else
                 needToShowBanner = true;

            if (needToShowBanner)
            {
                RevMobScript.showBanner();
                anyBannerIndex = 1;
                isAnyBannerVisible = true;
            }

            BannerWarningCanvas.activate();
        }
        else
            hideAnyBanner();
    }


    /// <summary>
    /// The countdown restarts at 20 seconds on every call, even when no banner is visible, so
    /// repeated interactions keep putting off the restore. The banner is hidden only when
    /// GameCanvas asks for it.
    /// </summary>
    public static void temporaryHideAnyBannerAfterPlayerInteraction()
    {
        anyBannerRestoreCountdown = teporaryBannerDisableTimeOut;
       
        if (isAnyBannerVisible)
        {
            if (!GameCanvas.isNeedToTemporarilyTurnBannerOff())
                return;
        
            hideAnyBanner();
        }       
    }

    public static void checkIfBannerNeedToBeShownAfterTemporaryHide()
    {
        // Runs only while the game canvas is active, a banner is allowed and none is showing.
        // After a restore, isAnyBannerVisible stops further decrements until the next hide.
        if (!GameCanvas.ui.activeSelf)
            return;

        if (isAnyBannerVisible || PlayerProfile.isInGameBannerAdsDisabled() || isInGameBannerAdsTooSlow)
            return;

        // At 60 frames per second the 20-second timeout runs out after about 1200 frames.
        anyBannerRestoreCountdown -= Time.deltaTime;

        if (anyBannerRestoreCountdown <= 0f)
            showOrHideInGameBannerIfRequired();
    }



    /// <summary>
    /// Each call hides one provider and shows the other, then flips anyBannerIndex. Starting from 1
    /// this gives Google, then RevMob, then Google again. Disabled menu banners lead to
    /// hideAnyBanner instead.
    /// </summary>
    public static void showAnyBanner()
    {
        if (PlayerProfile.isMenuBannerAdsDisabled())
        {
            hideAnyBanner();
            return;
        }

        BannerSwitchCanvas.activate();
        BannerWarningCanvas.activate();

        isAnyBannerVisible = true;

        if (anyBannerIndex == 0)
        {
            GoogleMobileAdsScript.tryToHideBanner();
            RevMobScript.showBanner();
            anyBannerIndex = 1;
        }
        else
        {
            RevMobScript.hideBanner();
            GoogleMobileAdsScript.tryToShowBanner();
            anyBannerIndex = 0;
        }
    }


    /// <summary>
    /// Hides only the provider recorded in anyBannerIndex, together with both banner-related
    /// canvases; the index is kept so the next show picks the other provider.
    /// </summary>
    public static void hideAnyBanner()
    {
        BannerSwitchCanvas.ui.SetActive(false);
        BannerWarningCanvas.ui.SetActive(false);

        if (anyBannerIndex == 0)
            GoogleMobileAdsScript.tryToHideBanner();
        else
            RevMobScript.hideBanner();

        isAnyBannerVisible = false;
    }


    /// <summary>
    /// Only reports the condition; the timer is reset elsewhere, through resetInterstitialTimer.
    /// </summary>
    public static bool isTimeToShowInGameInterstitial()
    {
        return
                inGameInterstitialTimer >= inGameInterstitialIntervalSeconds  &&  !PlayerProfile.isInGameInterstitialAdsDisabled();
    }


    // video playing
    private delegate bool TryToShowVideoDelegate();


    private static void advanceVideoDelegateIndex()
    {
        // Wraps back to 0 after the last of the four providers.
        if (++videoDelegateIndex >= isReadyVideoDelegates.Length)
            videoDelegateIndex = 0;
    }

    public static void tryToShowInterstitialAndRequestAnother()
    {
        // The two-entry run starts before any branch, so a static interstitial shown now, or after
        // the user declines a video, draws from this run.
        initStaticInterstitialSequence(2);     // по-любому два -- одно точно покажет, а если нет видео -- еще одно дополнительно

        GameCanvas.resetFrameRateCheckingIfRequired();

        // Disabled video ads, or no provider with any video ready, go straight to the first static
        // interstitial of the run.
        if (PlayerProfile.isInGameVideoAdsDisabled()  ||  !isVideoAvailable())
        {
            showStaticInterstitialFromSequence();
            return;
        }

        // Checks each provider at most once, starting at the current index. It stops with
        // videoDelegateIndex on the first ready one, which the reward and the playback then use.
        // For example, from 2, AdColony not ready and Vungle ready leave the index at 3. If none
        // is ready, four advances bring the index back to where it started.
        for(int i = 0; i < isReadyVideoDelegates.Length; i++)
        {
            if (isReadyVideoDelegates[videoDelegateIndex]())
            {
                suggestToWatchAdVideoToUser();
                return;     // endless loop break related (in case Video.playVideoIfAvailable() inside showStaticInterstitialFromSequence())
            }
            advanceVideoDelegateIndex();
        }

        showStaticInterstitialFromSequence();
    }


    /// <summary>
    /// The credit amount comes from the same index the later playback uses, so the offer matches
    /// the provider that gets played.
    /// </summary>
    private static void suggestToWatchAdVideoToUser()
    {
        uint    forwardedCreditsForShowedAd = videoRewards[videoDelegateIndex];

        SuggestToWatchVideoAdCanvas.activate
            (
                forwardedCreditsForShowedAd,
                userAgreedToWatchVideo,
                userDisagreedToWatchVideo
            );

        // and further:
        // - if agreed: userAgreedToWatchVideo
        // - if disagreed: userDisagreedToWatchVideo
    }


    private static void userAgreedToWatchVideo()
    {
        // Credits are granted before playback starts, and whether the play call succeeded does not
        // change that.
        addRewardedVideoCreditsAndShowNotification(videoRewards[videoDelegateIndex]);
        GameCanvas.resetFrameRateCheckingIfRequired();
        tryToShowVideoDelegates[videoDelegateIndex]();
        // Advancing after playback makes the next offer start its search at the following
        // provider.
        advanceVideoDelegateIndex();
        // playing start makes sense as programm resumed (even if playing will be unsuccessful, (elder) programm won't resume)
        // in other cases there will be either Ad banner or Ad static interstitial, that will play correctly anyway
    }


    private static void userDisagreedToWatchVideo()
    {
        // Declining resets the in-game interstitial timer and shows the next static interstitial
        // of the current run instead.
        resetInterstitialTimer();
        showStaticInterstitialFromSequence();
    }

    //------------------------------   unityAds   ------------------------------
    private static bool tryToShowUnityAdsVideo()
    {
        // Like the other tryToShow wrappers below, it plays only when the provider reports a video
        // ready and returns whether playback was started.
        if (UnityAdsScript.isVideoAvailable())
        {
            UnityAdsScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }

    private static bool tryToShowUnityAdsRewardedVideo()
    {
        if (UnityAdsScript.isRewardedVideoAvailable())
        {
            UnityAdsScript.playRewardedVideoIfAvailable();
            return true;
        }

        return false;
    }

    private static bool isReadyUnityAdsRewardedOrUnrewardedVideo()
    {
        // Ready if either kind of UnityAds video is available; the matching show method below
        // tries the rewarded video first.
        return UnityAdsScript.isRewardedVideoAvailable()  ||  UnityAdsScript.isVideoAvailable();
    }

    private static bool tryToShowUnityAdsRewardedOrUnrewardedVideo()
    {
        // Rewarded video is preferred; the plain video is used only when no rewarded one is ready.
        if (UnityAdsScript.isRewardedVideoAvailable())
        {
            UnityAdsScript.playRewardedVideoIfAvailable();
            return true;
        }

        if (UnityAdsScript.isVideoAvailable())
        {
            UnityAdsScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }
    //------------------------------------------------------------------------

    //------------------------------   Vungle   ------------------------------
    private static bool isReadyVungleVideo()
    {
        // Vungle readiness, used as the fourth entry of isReadyVideoDelegates.
        return VungleScript.isVideoAvailable();
    }
    //----------------------------------------------------------------------

    //------------------------------   AdBuddiz   ------------------------------
    private static bool isReadyAdBuddizVideo()
    {
        return AdBuddizScript.isVideoAvailable();
    }
    //-------------------------------------------------------------------------

    //------------------------------   AppLovin   ------------------------------
    private static bool isReadyAppLovinVideo()
    {
        // One AppLovin call covers both rewarded video and interstitial.
        return AppLovinScript.isRewardedVideoOrInterstitialAvailable();
    }

    private static bool tryToShowVungleVideo()
    {
        if (VungleScript.isVideoAvailable())
        {
            VungleScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }

    private static bool tryToShowAppLovinVideo()
    {
        if (AppLovinScript.isRewardedVideoOrInterstitialAvailable())
        {
            AppLovinScript.playRewardedVideoOrInterstitial();
            return true;
        }

        return false;
    }

    //------------------------------   AdBuddiz   ------------------------------
    private static bool tryToShowAdBuddizVideo()
    {
        if (AdBuddizScript.isVideoAvailable())
        {
            AdBuddizScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }
    //-------------------------------------------------------------------------

    //------------------------------   AdColony   ------------------------------
    private static bool isReadyAdColonyVideo()
    {
        return AdColonyScript.isVideoAvailable();
    }

    private static bool tryToShowAdColonyVideo()
    {
        if (AdColonyScript.isVideoAvailable())
        {
            AdColonyScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }

    private static bool isReadetAdColonyRewardedVideo()
    {
        return AdColonyScript.isRewardedVideoAvailable();
    }

    private static bool tryToShowAdColonyRewardedVideo()
    {
        if (AdColonyScript.isRewardedVideoAvailable())
        {
            AdColonyScript.playRewardedVideoIfAvailable();
            return true;
        }

        return false;
    }

    private static bool isReadyAdColonyRewardedOrUnrewardedVideo()
    {
        return AdColonyScript.isRewardedVideoAvailable()  ||  AdColonyScript.isVideoAvailable();
    }

    private static bool tryToShowAdColonyRewardedOrUnrewardedVideo()
    {
        // Same order as the UnityAds version: rewarded first, then the plain video.
        if (AdColonyScript.isRewardedVideoAvailable())
        {
            AdColonyScript.playRewardedVideoIfAvailable();
            return true;
        }

        if (AdColonyScript.isVideoAvailable())
        {
            AdColonyScript.playVideoIfAvailable();
            return true;
        }

        return false;
    }
    //---------------------------------------------------------------------------


    //============= overall common funstions =============

    public static void setPendingStaticInterstitial()
    {
        // Calling again while one is pending restarts the one-second delay.
        isPendingStaticInterstitial = true;
        pendingStaticInterstitialCurTime = 0f;  // чтобы не был не включен с момента старта игры, например
    }

    private static      bool    isPendingStaticInterstitial;
    private static      float   pendingStaticInterstitialCurTime;
    private const       float   pendingStaticInterstitialTimeOut = 1f;  // секунд

    /// <summary>
    /// Called from Update each frame. It shows the next static interstitial once about one second
    /// of frame time has passed, which is roughly 60 frames at 60 frames per second.
    /// </summary>
    public static void checkPendingStaticInterstitial()
    {
        if (!isPendingStaticInterstitial)
            return;

        pendingStaticInterstitialCurTime += Time.deltaTime;

        if (pendingStaticInterstitialCurTime >= pendingStaticInterstitialTimeOut)
        {
            isPendingStaticInterstitial = false;
            showStaticInterstitialFromSequence();
        }
    }


    /// <summary>
    /// True if any of the four video providers has any kind of video ready, matching the checks in
    /// isReadyVideoDelegates.
    /// </summary>
    public static bool isVideoAvailable()
    {
        return
            VungleScript.isVideoAvailable()
                ||  AdColonyScript.isVideoAvailable()
                ||  AdColonyScript.isRewardedVideoAvailable()
                ||  AppLovinScript.isRewardedVideoOrInterstitialAvailable()
                ||  UnityAdsScript.isVideoAvailable()
                ||  UnityAdsScript.isRewardedVideoAvailable();
    }


    private static void initStaticInterstitialSequence(int sequenceLength)
    {
        isInGameInterstitialSequence = true;
        interstitialSequenceLength = sequenceLength;
        // Each run restarts at interstitialCurStartIndex, which moves forward only after a run is
        // used up.
        interstitialCurIndex = interstitialCurStartIndex;
    }


    public static void showStaticInterstitialFromSequence()
    {
        // With static ads disabled only the timer is reset, and the run counters stay as they are.
        if (PlayerProfile.isInGameStaticAdsDisabled())
        {
            resetInterstitialTimer();
            return;
        }

        int interstitialCount = interstitialDelegateSequence.Length;

        // Takes one entry, moves the index on with wrap (from 15 back to 0) and calls it, ignoring
        // its bool result.
        if (interstitialSequenceLength > 0)
        {
            
            interstitialSequenceLength--;
            int curIndex = interstitialCurIndex++;

            if (interstitialCurIndex >= interstitialCount)
                interstitialCurIndex = 0;

            GameCanvas.resetFrameRateCheckingIfRequired();
            interstitialDelegateSequence[curIndex]();
        }
        else
        {
            // A call made after the run is used up shows nothing and moves the start forward by 2.
            // With runs of two, start 0 shows entries 0 and 1, and the next run begins at 2. Since
            // 16 is even, 14 + 2 = 16 wraps to 0.
            interstitialCurStartIndex += 2;     // и следующий раз начать с него же

            if (interstitialCurStartIndex >= interstitialCount)
                interstitialCurStartIndex = 0;      // 0 ... count - 1

            GameCanvas.resetFrameRateCheckingIfRequired();
            MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
        }
    }


    // measured interstitial sequences
    //--------- abu_ads ---------
    private static bool tryToShowAdBuddizInterstitial()
    {
        // If AdBuddiz has nothing ready, the AdMob fallback chain is used. Otherwise the result is
        // whether AdBuddizScript reports no error after showing.
        if (!AdBuddizScript.isInterstitialAvailable())
            return tryToShowAdMobInterstitial();

        AdBuddizScript.showInterstitialIfAvailable();

        if (AdBuddizScript.noError())
            return true;

        return false;
    }
    //---------------------------

    //------- abu+adm+(fb+rev+adb) -------
    private static bool tryToShowAdMobInterstitial()
    {
        // When the Google interstitial is not shown, AdBuddiz, then Facebook, then RevMob are
        // tried in that order, and the first one that shows ends the search.
        if (!GoogleMobileAdsScript.tryToShowInterstitial())
        {
            if (AdBuddizScript.isInterstitialAvailable())
            {
                AdBuddizScript.showInterstitialIfAvailable();

                if (AdBuddizScript.noError())
                    return true;
            }

            if (FacebookAdsScript.isInterstitialAvailable())
            {
                FacebookAdsScript.showInterstitialIfAvailable();
                return true;
            }

            if (RevMobScript.isFullscreenAvailable())
            {
                RevMobScript.showFullScreenIfAvailable();
                return true;
            }
        }

        return false;
    }
    //------------------------------------

    //------------- fb+adm+abu+rev+fb -------------
    private static bool tryToShowFacebookInterstitial()
    {
        // If Facebook has nothing ready, the AdMob chain is used.
        if (!FacebookAdsScript.isInterstitialAvailable())
            return tryToShowAdMobInterstitial();

        FacebookAdsScript.showInterstitialIfAvailable();

        return true;
    }
    //---------------------------------------------

    //-------------- rev+adm+abu+fb ------------
    private static bool tryToShowRevMobInterstitial()
    {
        if (RevMobScript.isFullscreenAvailable())
        {
            RevMobScript.showFullScreenIfAvailable();
            return true;
        }

        // Falls back to Facebook, which falls back to the AdMob chain. The chain ends there,
        // because the AdMob method calls no other sequence delegate.
        return tryToShowFacebookInterstitial();
    }
    //------------------------------------------

    
    //--------------- off ads ---------------
    public static bool showAppBrainInterstitial()
    {
        // Both branches also show the next static interstitial from the run; the return value
        // reflects only the AppBrain attempt.
        if (!AppBrainScript.tryToShowInterstitial())
        {
            showStaticInterstitialFromSequence();
            return false;
        }
        else
        {
            showStaticInterstitialFromSequence();
            return true;
        }
    }

    public static bool showAppBrainOfferWall()          // "Install or Buy-Screen" -- popups attractive to users
    {
        // Always returns true, whatever the offer wall call did.
        AppBrainScript.showOfferWall();
        showStaticInterstitialFromSequence();
        return true;
    }
    //-----------------------------------------------


    //------------- in game only interstitials -------------
    public static void resetInterstitialTimer()
    {
        // Called when the user declines a video and when static ads are disabled, so the next
        // in-game interstitial waits a full interval.
        inGameInterstitialTimer = 0.0;
    }
    //------------------------------------------------------


    void OnGUI()
    {
        // Shows collected log errors on screen.
        ScreenUtils.labelAtLine(0, errMsg);
        ScreenUtils.labelAtLine(1, errStackTrace);
    }


    //--------- save-load and in-app-credits-rewards ---------
    public static bool isSaveGameExists()
    {
        // Returns the flag that finalizeSetup sets from the result of loadGame.
        return MainMenuCanvas.continueSavedGameAllowed;
    }


    public static void addRewardedVideoCreditsAndShowNotification(uint creditAmount)
    {
        // Notifications for video rewards are always queued, whatever the queue length.
        addRewardCreditsCommonAndShowNotification(creditAmount, Translation.current.forWatchingSponsorVideo(), false);
    }


    public static void addStaticAdsCreditsAndShowNotification(uint creditAmount)
    {
        // Notifications for static-ad rewards are skipped when the queue is already long.
        addRewardCreditsCommonAndShowNotification(creditAmount, Translation.current.forAdvertisementWatching(), true);
    }


    public static void addRewardCreditsCommonAndShowNotification(uint creditAmount, string reason, bool checkTooLongMessageQueue = false)
    {
        // rewarding
        PlayerProfile.addEarnedCredits(creditAmount);

        // showing effects
        MainMenuCanvas.updateCreditsCountText();

        // A save snapshot is created first, then written locally by the next call.
        PlayerProfile.createProfileSaveData();      // выполнится синхронно при вызове saveProfileDataLocally()
        PlayerProfile.saveCreatedPlayerProfileDataLocally();

        // With the check on and 3 or more messages already queued, no notification is added. The
        // text reads "+" followed by the amount, the translated credits word and the reason.
        if (!checkTooLongMessageQueue   ||   BottomNotificationCanvas.getMessageQueueLength() < 3)     // 3, т.к. это где-то 15 сек
            BottomNotificationCanvas.addMessage("+" + creditAmount  +  " " + Translation.current.creditsLowerCase()  +  " " + reason);

        // Requests a cloud upload after every reward, whether or not a notification was shown.
        MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
    }
    //--------------------------------------------------------

}

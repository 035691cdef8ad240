using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// In-game overlay. Text positions depend on whether banners are shown, and banners are switched
/// off for the session if the frame rate falls below 5 FPS.
/// </summary>
public class GameCanvas : MonoBehaviour
{
  // The minimum FPS rate for the game with active banners
  // (if checking is enabled).
  // If FPS rate is less than this value, the banners should be
  // deactivated forever for the current session.
  private const float minFpsToTurnBunnerOff = 5;

  // The minimum FPS rate for the game with active banners, when banners
  // shouldn't be deactivated forever, but should be switched off temporarily.
  private const float minFpsToTemporaryTurnBunnerOff = 15;

  // FPS is checked only 3 seconds after the frame rate checking
  // is reset.
  private const float frameRateCheckStartDelay = 3;



  public static GameObject ui;

  // Local references.
  public static Text bannerOffLevelInfoText;
  public static Text bannerOnLevelInfoText;

  public static Text bannerOffScoreInfoText;
  public static Text bannerOnScoreInfoText;

  public static Text bannerOffTurnInfoText;
  public static Text bannerOnTurnInfoText;


  private static bool isInitialFrameRateCheckingDelayActive;
  private static float frameRateCheckStartCountdown;


  public static void
  setup()
  {
    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Game Canvas");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOffLevelInfoText, "Banner Off Level Info Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOffScoreInfoText, "Banner Off Score Info Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOffTurnInfoText, "Banner Off Turn Info Text");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOnLevelInfoText, "Banner On Level Info Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOnScoreInfoText, "Banner On Score Info Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out bannerOnTurnInfoText, "Banner On Turn Info Text");

    ui.SetActive(false);
  }


  public static void
  activate()
  {
    bool isInGameBannerAdsDisabled = PlayerProfile.isInGameBannerAdsDisabled();
    bannerOffLevelInfoText.gameObject.SetActive(isInGameBannerAdsDisabled);
    bannerOffScoreInfoText.gameObject.SetActive(isInGameBannerAdsDisabled);
    bannerOffTurnInfoText.gameObject.SetActive(isInGameBannerAdsDisabled);

    bannerOnLevelInfoText.gameObject.SetActive(!isInGameBannerAdsDisabled);
    bannerOnScoreInfoText.gameObject.SetActive(!isInGameBannerAdsDisabled);
    bannerOnTurnInfoText.gameObject.SetActive(!isInGameBannerAdsDisabled);

    CycleDeletionGame.pauseMenuPseudoButton.reset();

    CycleDeletionGame.updateLevelAndTubeCountOnScreen();
    CycleDeletionGame.updateGameScoreOnScreen();
    CycleDeletionGame.updateTurnOnScreen();

    TopLevelLogic.setActiveCanvas(ui);

    resetFrameRateCheckingIfRequired();
  }


  // If banner ad is loaded and FPS rate checking is enabled, when reset the
  // timer that should cause the checking is having delay to happen again.
  public static void
  resetFrameRateCheckingIfRequired()
  {
    // Once banners have been judged too slow, the check is never re-armed.
    if(!TopLevelLogic.isInGameBannerAdsTooSlow)
    {
      isInitialFrameRateCheckingDelayActive = true;
      frameRateCheckStartCountdown = frameRateCheckStartDelay;
    }
  }


  private void
  Update()
  {
    // The frame rate is measured only while a banner is visible.
    if(!TopLevelLogic.isAnyBannerVisible)
    {
      return;
    }

    // Don't check FPS rate for some initial time - slow down will
    // probably be caused by loading graphics rather than by banners.
    if(isInitialFrameRateCheckingDelayActive)
    {
      frameRateCheckStartCountdown -= Time.deltaTime;
      if(frameRateCheckStartCountdown > 0)
      {
        return;
      }
      isInitialFrameRateCheckingDelayActive = false;
    }

    float fps = HUDFPS.getFPS();
    // Falling below 5 FPS is permanent for the session. Between 5 and 15 FPS only
    // isNeedToTemporarilyTurnBannerOff reports true.
    if(fps < minFpsToTurnBunnerOff)
    {
      // Banners are too slow for this device.
      // Turn them off.
      TopLevelLogic.isInGameBannerAdsTooSlow = true;
      TopLevelLogic.hideAnyBanner();
    }
  }


  public static bool
  isNeedToTemporarilyTurnBannerOff()
  {
    // During the start delay the frame rate is not trusted, so banners stay on.
    if(isInitialFrameRateCheckingDelayActive)
    {
      return false;
    }

    return (HUDFPS.getFPS() < minFpsToTemporaryTurnBunnerOff);
  }
}

using UnityEngine;
using UnityEngine.UI;


// This class serves two purposes:
// 1. GalleryImageViewCanvas.ui serves as "background gallery" with images
//    being switched inside the canvas.
// 2. GalleryImageViewCanvas.galleryImageViewPanel serves as
//    "main gallery view" with a big image being show on it.
//    Note that in fact the standard background is also involved in this case.
public class GalleryImageViewCanvas : MonoBehaviour
{
  // Parameters for background gallery:

  private const float imageSwitchInterval = 60;

  // Parameters for main gallery view:

  // When the canvas "galleryImageViewPanel" is being activated, the navigation buttons should
  // be made non-interactable for a short while, because the user could be still dragging an
  // image and in this case the buttons would get wrong events and get clicked immediately
  // after enabling them.
  private const float buttonEnableTimeoutAfterEnteringMainMode = 0.2F;



  public static GameObject ui;

  // If this canvas is activated from advertisement problem canvas, then
  // the latter canvas should return to the parent.
  public static GameObject prevCanvas;



  private static GameObject galleryImageViewPanel;
  private static GameObject galleryImageViewPrevImageButton;
  private static GameObject galleryImageViewNextImageButton;
  private static GameObject galleryImageViewBackButton;

  private static GameObject standardBackgroundPlane;

  private static Image galleryImageViewPanelImage;



  // If true, this canvas "ui" serves as "galleryImageViewPanel" - a big picture with buttons.
  // Otherwise, serves as a background gallery.
  private static bool isMainViewMode;

  // Used by both modes; "gallery..." variables are used only in "galleryImageViewPanel" mode:
  public static int imageIndex;
  public static int minImageIndex;
  public static int maxImageIndex;

  // Timer is used by both modes:
  // in background mode its is a period of images switching,
  // in galleryImageViewPanel mode it is used for delay of mouse clicks watching (e.g. dragging event) after mode switching.
  private static float timer;


  public static void
  setup()
  {
    SceneUtils.tryToFindMandatoryNamedObject(
      out ui, "Gallery Image View Canvas");

    SceneUtils.tryToFindMandatoryNamedObject
      (out galleryImageViewPanel, "Gallery Image View Panel");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out galleryImageViewPanelImage, "Gallery Image View Panel");
    SceneUtils.tryToFindMandatoryNamedObject
      (out galleryImageViewBackButton, "Gallery Image View Back Button");

    SceneUtils.tryToFindMandatoryNamedObject
      (out galleryImageViewPrevImageButton,
      "Gallery Image View Prev Image Button");
    SceneUtils.tryToFindMandatoryNamedObject(
      out galleryImageViewNextImageButton,
      "Gallery Image View Next Image Button");

    SceneUtils.tryToFindMandatoryNamedObject(
      out standardBackgroundPlane, "Standard Background Plane");

    ui.SetActive(false);
  }

  /// <summary>
  /// Stores the image range and then enters background mode. The parameterless overload keeps the
  /// range already stored.
  /// </summary>
  public static void
  activateAsBackgroundView(
    int imageIndex0,
    int minImageIndex0,
    int maxImageIndex0)
  {
    imageIndex = imageIndex0;
    minImageIndex = minImageIndex0;
    maxImageIndex = maxImageIndex0;
    activateAsBackgroundView();
  }


  public static void
  activateAsBackgroundView()
  {
    isMainViewMode = false;

    // In background mode the timer counts down the 60 seconds between automatic image switches.
    timer = imageSwitchInterval;

    galleryImageViewPrevImageButton.SetActive(false);
    galleryImageViewNextImageButton.SetActive(false);
    galleryImageViewBackButton.SetActive(false);
    setGalleryImageBackground(imageIndex);

    // Set the canvas to be rendered "under" other UI canvases.
    ui.SetActive(true);

    // When the canvas is being used normally (big picture etc) it should
    // take all screen, so "standardBackgroundPlane" is not rendered.
    // Switch it off as separate GameObject to increase performance,
    // because disabling its parent could not actually cause the plane
    // renderer to be disabled by optimizing logic:
    //    "If a parent game object is inactive then all the plane's
    //     own renderers are disabled. ... the renderer state on the child
    //     is saved so that re-enabling their parent does not incorrectly
    //     activate them."
    standardBackgroundPlane.SetActive(false);
  }


  public static void
  activateAsMainView(
    int imageIndex0,
    int minImageIndex0,
    int maxImageIndex0,
    GameObject prevCanvas0)
  {
    imageIndex = imageIndex0;
    minImageIndex = minImageIndex0;
    maxImageIndex = maxImageIndex0;
    activateAsMainView(prevCanvas0);
  }


  public static void
  activateAsMainView(GameObject prevCanvas0)
  {
    prevCanvas = prevCanvas0;
    isMainViewMode = true;

    // In main view the timer is instead the delay before the navigation buttons reappear.
    timer = buttonEnableTimeoutAfterEnteringMainMode;

    galleryImageViewPrevImageButton.SetActive(false);
    galleryImageViewNextImageButton.SetActive(false);
    galleryImageViewBackButton.SetActive(false);
    setGalleryImageBackground(imageIndex);

    TopLevelLogic.setActiveCanvas(ui);

    // When the canvas is being used normally (big picture etc) it should
    // occupy all screen, so "standardBackgroundPlane" is not rendered.
    // Switch it off as separate GameObject to increase performance,
    // because disabling its parent could not actually cause the plane
    // renderer to be disabled by optimizing logic:
    //    "If a parent game object is inactive then all the plane's
    //     own renderers are disabled. ... the renderer state on the child
    //     is saved so that re-enabling their parent does not incorrectly
    //     activate them."
    standardBackgroundPlane.SetActive(false);
  }


  private void
  Update()
  {
    if(ui == null)
    {
      // Not ready yet.
      return;
    }

    // Both modes maps Esc key to "back to prev canvas", but "galleryImageViewPanel" mode also
    // handles the navigation buttons timeout.
    if(isMainViewMode)
    {
      // Show main view button lines after some delay. They are being hided, when showing main
      // view (i.e. this canvas) initially.
      if(galleryImageViewPrevImageButton.activeSelf == false)
      {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
          galleryImageViewPrevImageButton.SetActive(true);
          galleryImageViewNextImageButton.SetActive(true);
          galleryImageViewBackButton.SetActive(true);
        }
      }

      // Check if Esc key pressed.
      if(Input.GetKeyDown(KeyCode.Escape))
      {
        on_BackToPrevCanvasButton_Click();
      }
    }
    else  // Background mode - next image switching in a timer.
    {
      timer -= Time.deltaTime;

      // Switch next image, when the current one is displayed some time.
      if(timer <= 0 && GridObject.isMouseDown == false &&
          CycleDeletionGame.interactionBlocker.activeSelf == false)
      {
        // Switching takes two frames: one frame only shows the loading sign, and the next frame
        // loads the image, because loading the texture clears the sign.
        if(CycleDeletionGame.backgroundGalleryImageLoadingSign.activeSelf == false)
        {
          // Show the loading sign, which could help to prevent frame rate decrease
          // while loading the texture.
          CycleDeletionGame.backgroundGalleryImageLoadingSign.SetActive(true);
        }
        else
        {
          setNextImage();
        } 
      }
    }
  }


  /// <summary>
  /// Wraps to maxImageIndex when going below the minimum. Any switch restarts the 60-second
  /// interval.
  /// </summary>
  public static void
  setPrevImage()
  {
    imageIndex--;
    if(imageIndex < minImageIndex)
    {
      imageIndex = maxImageIndex;
    }
    setGalleryImageBackground(imageIndex);

    timer = imageSwitchInterval;
  }


  public static void
  setNextImage()
  {
    imageIndex++;
    if(imageIndex > maxImageIndex)
    {
      imageIndex = minImageIndex;
    }
    setGalleryImageBackground(imageIndex);

    timer = imageSwitchInterval;
  }

  public static void
  setGalleryImageBackground(int imageIndex0)
  {
    galleryImageViewPanelImage.sprite =
      GalleryTextures.getBigSprite(imageIndex0);
    CycleDeletionGame.backgroundGalleryImageLoadingSign.SetActive(false);

    // Loading a large texture can slow frames down, so the banner frame rate check is delayed
    // again.
    GameCanvas.resetFrameRateCheckingIfRequired();
  }


  public static void
  setStandardBackground()
  {
    // Set the canvas to use standard gradient "sky" background
    // (to save GPU resources).
    standardBackgroundPlane.SetActive(true);

    // Hide the canvas to prevent rendering (saving GPU resources).
    ui.SetActive(false);
  }


  // On click handler for "<", which switches to the previous image.
  public void
  on_GalleryImageViewPrevImageButton_Click()
  {
    setPrevImage();
  }

  // On click handler for ">", which switches to the next image.
  public void
  on_GalleryImageViewNextImageButton_Click()
  {
    setNextImage();
  }


  /// <summary>
  /// Keeps the current image only when it lies inside the range for the current level. Otherwise it
  /// starts from that level's start image.
  /// </summary>
  public static void
  setupIndexesForCurGameLevel()
  {
    GalleryTextures.getImageRangeForLevel(
      CycleDeletionGame.curLevel, out minImageIndex, out maxImageIndex);
    if(imageIndex < minImageIndex || imageIndex > maxImageIndex)
    {
      imageIndex =
        GalleryTextures.getStartImageIndexForLevel(CycleDeletionGame.curLevel);
    }
  }


  public void
  on_BackToPrevCanvasButton_Click()
  {
    TopLevelLogic.setActiveCanvas(prevCanvas);
  }
}

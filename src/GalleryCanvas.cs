using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Grid of 3x2 image buttons that scrolls one row at a time. Locked images show a blank sprite with
/// a lock mark and their unlock level.
/// </summary>
public class GalleryCanvas : MonoBehaviour
{
  private const int galleryImageButtonRowLength = 3;
  private const int galleryImageButtonRowCount = 2;
  private const int galleryImageButtonCount =
    galleryImageButtonRowLength * galleryImageButtonRowCount;  // 6


  public static GameObject ui;

  // If this canvas is activated from advertisement problem canvas, then
  // the latter canvas should return to the parent.
  public static GameObject prevCanvas;


  // Local references.
  private static Text galleryCaptionText;
 
  private static Button[] galleryImageButton;
  private static GameObject[] galleryImageLockImage;
  private static Text[] galleryImageLevelText;
  private static GameObject[] galleryImageLevelTextObj;

  private static Sprite blankImageSprite;

  private static int firstShownRowIndex;
  private static Scrollbar galleryImageScrollbar;


  public static void
  setup()
  {
    GameObject imageGameObj;
    SceneUtils.tryToFindMandatoryNamedObject(out imageGameObj,
      "Gallery Canvas Image");
    imageGameObj.SetActive(false);

    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Gallery Canvas");

    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out galleryCaptionText, "Gallery Caption Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent
      (out galleryImageScrollbar, "Gallery List Scrollbar");

    galleryImageButton = new Button[galleryImageButtonCount];
    galleryImageLockImage = new GameObject[galleryImageButtonCount];
    galleryImageLevelText = new Text[galleryImageButtonCount];
    galleryImageLevelTextObj = new GameObject[galleryImageButtonCount];
    for(int i = 0; i < galleryImageButtonCount; i++)
    {
      SceneUtils.tryToFindMandatoryNamedObjectComponent
        (out galleryImageButton[i], "Gallery Image " + i + " Button");
      SceneUtils.tryToFindMandatoryNamedObject
        (out galleryImageLockImage[i], "Gallery Image " + i + " Lock Image");
      SceneUtils.tryToFindMandatoryNamedObjectComponent
        (out galleryImageLevelText[i], "Gallery Image " + i + " Text");
      SceneUtils.tryToFindMandatoryNamedObject
        (out galleryImageLevelTextObj[i], "Gallery Image " + i + " Text");
    }

    blankImageSprite = galleryImageButton[0].image.sprite;

    // Calculate "size" property of the scrollbar:
    // It should be 2 / x, where x is the number of rows in the gallery.
    float size = (float)galleryImageButtonRowCount / getGalleryTotalRows();
    if(size < 0.2f)
    {
      size = 0.2f;
    }
    galleryImageScrollbar.size = size;
                
    ui.SetActive(false);
  }


  private static int
  getGalleryTotalRows()
  {
    // A partial last row counts as a row. For example, 8 images make 3 rows.
    return (GalleryTextures.getGalleryImageCount() + galleryImageButtonRowLength - 1) / galleryImageButtonRowLength;
  }


  public static void
  activateAndSetReturnCanvas(GameObject returnCanvas)
  {
    galleryCaptionText.text = Translation.current.gallery();

    fillImageButtonsByTexturesOrBlankImages();

    prevCanvas = returnCanvas;
    TopLevelLogic.setActiveCanvas(ui);
  }


  private void
  Update()
  {
    // Check if Esc key pressed.
    if(Input.GetKeyDown(KeyCode.Escape))
    {
      on_BackToPrevCanvasButton_Click();
    }
  }


  // OnClick and other ui events callbacks.

  public void
  on_BackToPrevCanvasButton_Click()
  {
    TopLevelLogic.setActiveCanvas(prevCanvas);
  }


  public void
  on_GalleryImageScrollbar_ValueChanged(float value)
  {
    if(ui == null)
    {
      // Canvas not yet initialized.
      return;
    }

    // Invert value ("1 - value"), because the latter is being changed
    // in the wrong direction.
    float invertedValue = 1 - value;

    // Number of rows the view can move past. With 10 rows and 2 visible, the first shown row runs
    // from 0 to 8.
    int rowCountDelta = getGalleryTotalRows() - galleryImageButtonRowCount;
    if(rowCountDelta <= 0)
    {
      return;
    }

    // Truncation means the last row is reached only when invertedValue is exactly 1.
    firstShownRowIndex = (int)(invertedValue * rowCountDelta);

    // Perform boundary checking, in case "value" is wrong.
    if(firstShownRowIndex > rowCountDelta)
    {
      firstShownRowIndex = rowCountDelta;
    }

    galleryImageScrollbar.value = value;

    fillImageButtonsByTexturesOrBlankImages();
  }


  public static void
  fillImageButtonsByTexturesOrBlankImages()
  {
    for(int i = 0; i < galleryImageButtonCount; i++)
    {
      updateImageButton(i);
    }
  }

  private static int
  getImageIndexForButton(int buttonIndex)
  {
    return buttonIndex + firstShownRowIndex * galleryImageButtonRowLength;
  }


  // Fill button sprite and set it interactable
  // or set blank sprite and switch button interactability off.
  // Also turn the locked mark on or off depending on whether the level is
  // unlocked or not.
  public static void
  updateImageButton(int buttonIndex)
  {
    int imageIndex = getImageIndexForButton(buttonIndex);
    int imageUnlockLevel = GalleryTextures.getImageUnlockLevel(imageIndex);

    Button button = galleryImageButton[buttonIndex];
    GameObject lockImage = galleryImageLockImage[buttonIndex];
    GameObject levelTextObj = galleryImageLevelTextObj[buttonIndex];
    Text levelText = galleryImageLevelText[buttonIndex];
    // The partial last row has buttons past the last image: they stay blank.
    if(imageIndex >= GalleryTextures.getGalleryImageCount())
    {
      button.image.sprite = blankImageSprite;
      button.interactable = false;
      lockImage.SetActive(false);
      levelTextObj.SetActive(false);
      return;
    }
    // A negative unlock level means the image is already unlocked.
    if(imageUnlockLevel < 0)
    {
      // Unlocked image:

      button.image.sprite = GalleryTextures.getSmallSprite(imageIndex);
      button.interactable = true;

      lockImage.SetActive(false);
      levelTextObj.SetActive(false);
      levelText.text = string.Empty;
    }
    else
    {
      // Locked image:

      button.image.sprite = blankImageSprite;
      button.interactable = false;

      lockImage.SetActive(true);
      levelTextObj.SetActive(true);
      levelText.text =
        Translation.current.levelLetter() + (imageUnlockLevel + 1);
    }
  }


  public void
  on_GalleryImageButton_Click(int buttonIndex)
  {
    int imageIndex = getImageIndexForButton(buttonIndex);
    // Browsing covers images 0 to the unlocked count minus 1, which assumes unlocked images come
    // first in index order.
    int maxImageIndex = GalleryTextures.getUnlockedImageCount() - 1;
    GalleryImageViewCanvas.activateAsMainView(
      imageIndex, 0, maxImageIndex, ui);
  }
}

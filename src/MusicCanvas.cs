/*
 * Drives the music settings screen: five track rows that show a scrolled window of the full track
 * list, plus a scrollbar, a global mute button, a shuffle toggle and a volume slider, all bound to
 * static state in SoundAndMusicControl. setup must run first to find the named scene objects and
 * hide them; activateAndSetReturnCanvas then fills the rows, remembers the canvas to return to and
 * shows the screen. A row index plus firstShownMusicTrackIndex gives the track index. Each handler
 * that changes track state ends by redrawing all rows from SoundAndMusicControl.musicTrackState.
 * Leaving the screen saves the profile only when a handler has raised needToSaveChanges.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicCanvas : MonoBehaviour
{
  /// <summary>
  /// Number of visible track rows; setup needs scene objects named with indexes 0 to 4, and the
  /// scrollbar and offset math use this window size.
  /// </summary>
  private const int musicTrackButtonCount = 5;
  public static GameObject ui = null;
  public static GameObject prevCanvas;
  private static Text shuffleMusicTracksToggleText;
  private static Button[] musicTrackButton;
  private static Button[] musicTrackMuteLockButton;
  private static Image[] musicTrackMuteLockButtonImage;
  private static Text[] musicTrackButtonText;
  private static Image lockImage;
  private static Image blankImage;
  private static Image noteImage;
  private static Image okImage;
  private static Image muteMusicButtonImage;
  private static Image shuffleMusicTracksToggleBackgroundImage;
  /// <summary>
  /// Track index shown in row 0, kept between 0 and musicTrackCount minus 5 by the scrollbar
  /// handler and shared by every row-to-track mapping.
  /// </summary>
  private static int firstShownMusicTrackIndex = 0;
  private static Scrollbar musicTrackScrollbar;
  private static Toggle shuffleMusicTracksToggle;
  private static Slider musicVolumeSlider;
  private static Button returnFromMusicButton;
  /// <summary>
  /// Set while code writes the slider value, because the slider raises its value-changed event on
  /// any change and the handler must ignore writes not made by the player.
  /// </summary>
  private static bool programmaticInterfaceValuesChange;
  /// <summary>
  /// Cleared on each activation and set by user changes; decides whether leaving the screen saves
  /// the profile.
  /// </summary>
  private static bool needToSaveChanges;
  
  public static void setup()
  {
    GameObject imageUi;
    SceneUtils.tryToFindMandatoryNamedObject(out imageUi, "Music Canvas Image");
    // Switched off here, and nothing in this class turns it back on.
    imageUi.SetActive(false);
    SceneUtils.tryToFindMandatoryNamedObject(out ui, "Music Canvas"); 
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out shuffleMusicTracksToggleText, "Shuffle Music Tracks Toggle Text");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Scrollbar>(out musicTrackScrollbar, "Music Track List Scrollbar");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Toggle>(out shuffleMusicTracksToggle, "Shuffle Music Tracks Toggle");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Slider>(out musicVolumeSlider, "Music Volume Slider");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out returnFromMusicButton, "Return From Music Button");

    musicTrackMuteLockButton = new Button[musicTrackButtonCount];
    musicTrackButton = new Button[musicTrackButtonCount];
    musicTrackButtonText = new Text[musicTrackButtonCount];
    musicTrackMuteLockButtonImage = new Image[musicTrackButtonCount];
    // Row objects are found by index in their names; the mute-lock button and its image come from
    // the same object.
    for (int i = 0; i < musicTrackButtonCount; i++)
    {
      string buttonObjectName = "Music Track Mute Lock " + i + " Button";
      
      SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out musicTrackMuteLockButton[i], buttonObjectName);
      SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out musicTrackMuteLockButtonImage[i], buttonObjectName);
      SceneUtils.tryToFindMandatoryNamedObjectComponent<Button>(out musicTrackButton[i], "Music Track " + i + " Button");
      SceneUtils.tryToFindMandatoryNamedObjectComponent<Text>(out musicTrackButtonText[i], "Music Track " + i + " Button Text");
    }
  
  
    // Thumb size is the visible share of the list; the float cast keeps 5 / 20 from becoming
    // integer 0, giving 0.25. With 200 tracks the share is 0.025, i.e. 25 thousandths, below the
    // floor of 55, so the size is raised to 0.055.
    musicTrackScrollbar.size = (float)musicTrackButtonCount / SoundAndMusicControl.musicTrackCount;
    int minScrollbarSize = 55; // in thousands
    if (musicTrackScrollbar.size * 1000f < minScrollbarSize)
      musicTrackScrollbar.size = minScrollbarSize / 1000f;
    
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out lockImage, "Lock Image");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out blankImage, "Blank Image");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out noteImage, "Note Image");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out okImage, "OK Image");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out muteMusicButtonImage, "Mute Music Button");
    SceneUtils.tryToFindMandatoryNamedObjectComponent<Image>(out shuffleMusicTracksToggleBackgroundImage, "Shuffle Music Tracks Toggle Background");
   
    // These four images stay hidden and serve only as sprite sources for the mute-lock buttons,
    // the mute button and the shuffle background.
    lockImage.gameObject.SetActive(false);
    blankImage.gameObject.SetActive(false);
    noteImage.gameObject.SetActive(false);
    okImage.gameObject.SetActive(false);
   
    // The canvas starts hidden until activateAndSetReturnCanvas shows it.
    ui.SetActive(false);
  }


  public static void activateAndSetReturnCanvas(GameObject returnCanvas)
  {
    shuffleMusicTracksToggleText.text = Translation.current.shuffle();
  
    fillMusicButtonsByMusicTrackProperties();
  
    prevCanvas = returnCanvas;
  
    updateMuteMusicButtonImage();
  
    shuffleMusicTracksToggle.isOn = SoundAndMusicControl.shuffleTracks; 
        
    // The guard keeps the slider handler from treating this restore as a player change.
    programmaticInterfaceValuesChange = true;
    musicVolumeSlider.value = SoundAndMusicControl.musicVolume;
    programmaticInterfaceValuesChange = false;
    
    // Reset after the toggle and slider are written, so any change flag raised by their events
    // during this restore is cleared.
    needToSaveChanges = false;
    // Applied here so the return button is correct before the first Update.
    checkSaveToCloudInProgressAndSetReturnPossibility();
  
    TopLevelLogic.setActiveCanvas(ui);
  }

  void Update()
  {
    // Polled every frame because a cloud save can start or finish while this screen is open.
    checkSaveToCloudInProgressAndSetReturnPossibility();
    
    // Escape obeys the return button's state, so it cannot leave while a cloud save has the button
    // disabled.
    if (Input.GetKeyDown(KeyCode.Escape) && returnFromMusicButton.interactable)
    {
      on_BackToPrevCanvasButton_Click();  
    }
  }
  
  
  private static void checkSaveToCloudInProgressAndSetReturnPossibility()
  {
    // Without a successful cloud login the return button's state is left unchanged.
    if (!PlayerProfile.loginToCloudSuccessful)
      return;
      
    returnFromMusicButton.interactable = !SynchronizationCanvas.saveToCloudInProgress;
  }
  
    
  public void on_BackToPrevCanvasButton_Click()
  {
    // Save steps run in this order: time is added, save data is built, then written locally; the
    // pending-upload call is made only after a successful login.
    if (needToSaveChanges)
    {
      PlayerProfile.addTimeForOptionsInteraction();
      PlayerProfile.createProfileSaveData();
      PlayerProfile.saveCreatedPlayerProfileDataLocally();
      if (PlayerProfile.loginToCloudSuccessful)
        MainMenuCanvas.setPendingUploadToCloudIfLoggedIn();
    }
  
    TopLevelLogic.setActiveCanvas(prevCanvas);
  }
  
  
  public void on_MusicTrackListScrollbar_ValueChanged(float value)
  {
    // Ignored until setup has found the canvas.
    if (ui == null) return;
  
    // Scrollbar value 1 maps to index 0 at the top of the list, and 0 maps to the last window.
    float normValFromTop = 1f - value;
 
    int maxFirstShownMusicTrackIndex = SoundAndMusicControl.musicTrackCount - musicTrackButtonCount;
  
    // With five tracks or fewer the whole list fits, and the offset stays unchanged.
    if (maxFirstShownMusicTrackIndex <= 0) return;

    // Truncation picks the window: with 20 tracks the maximum is 15, and value 0.3 gives 0.7 * 15
    // = 10.5, so rows show tracks 10 to 14.
    firstShownMusicTrackIndex = (int)(normValFromTop * maxFirstShownMusicTrackIndex);
   
    if (firstShownMusicTrackIndex > maxFirstShownMusicTrackIndex)
      firstShownMusicTrackIndex = maxFirstShownMusicTrackIndex;

    musicTrackScrollbar.value = value; // force correct snap to steps of one music track
    fillMusicButtonsByMusicTrackProperties();
  }
  
  
  /// <summary>
  /// Redraws every visible row from the track state array after any change that can alter a row.
  /// </summary>
  public static void fillMusicButtonsByMusicTrackProperties()
  {
    for (int i = 0; i < musicTrackButtonCount; i++)
    {
      reflectMusicTrackStateInMusicCanvas(i);
    }  
  }
  
  
  public void on_MuteMusicButton_Click()
  {
    needToSaveChanges = true;
    
    bool shouldEnable = !SoundAndMusicControl.musicOn;
    SoundAndMusicControl.setMusicEnabledState(shouldEnable);
    updateMuteMusicButtonImage();
    fillMusicButtonsByMusicTrackProperties();
  }
  
  
  public static void updateMuteMusicButtonImage()
  {
    muteMusicButtonImage.sprite = SoundAndMusicControl.musicOn ? noteImage.sprite : blankImage.sprite;
  }
  
  
  public void on_MusicTrackMuteLockButton_Click(int buttonIndex)
  {
    needToSaveChanges = true;
  
    // The row index is shifted by the scroll offset: row 2 with offset 10 is track 12.
    int trueIndex = buttonIndex + firstShownMusicTrackIndex;
    MusicTrackState state = SoundAndMusicControl.musicTrackState[trueIndex];
    // Every state other than Disabled takes the mute branch; Locked rows cannot reach here through
    // the UI because their mute-lock button is made non-interactable.
    if (state == MusicTrackState.Disabled) // unmute
    {
      SoundAndMusicControl.musicTrackState[trueIndex] = MusicTrackState.Enabled;
      musicTrackMuteLockButtonImage[buttonIndex].sprite = noteImage.sprite;
      musicTrackButton[buttonIndex].interactable = true; 
      
      // An unmuted track starts only when music is on and it is either the current track or the
      // only allowed one.
      if (SoundAndMusicControl.musicOn)
      {
        if (SoundAndMusicControl.curMusicTrueIndex == trueIndex || 
            SoundAndMusicControl.isTheOnlyAllowedTrack(trueIndex))
        {
          SoundAndMusicControl.startPlayTrack(trueIndex, false);
        }
      }
    }
    else // mute
    {
      SoundAndMusicControl.musicTrackState[trueIndex] = MusicTrackState.Disabled;
      musicTrackMuteLockButtonImage[buttonIndex].sprite = blankImage.sprite;
      musicTrackButton[buttonIndex].interactable = false; 
      
      SoundAndMusicControl.gotoOtherTrackIfPlaying(trueIndex);  
    }
    
    // The redraw sets every row, this one included, from the updated state array.
    fillMusicButtonsByMusicTrackProperties();
  }
  
  
  /// <summary>
  /// Disabled shows a blank icon with only the mute-lock button clickable, Enabled shows a note
  /// with both buttons clickable, Locked shows a lock with neither clickable; the caption is
  /// refreshed in every case.
  /// </summary>
  public static void reflectMusicTrackStateInMusicCanvas(int buttonIndex) // to be fully in sync with SoundAndMusicControl
  {
    int trueIndex = buttonIndex + firstShownMusicTrackIndex;
    
    switch (SoundAndMusicControl.musicTrackState[trueIndex])
    {
      case MusicTrackState.Disabled:
        musicTrackMuteLockButtonImage[buttonIndex].sprite = blankImage.sprite;
        musicTrackMuteLockButton[buttonIndex].interactable = true; 
        musicTrackButton[buttonIndex].interactable = false; 
        break;
      case MusicTrackState.Enabled:
        musicTrackMuteLockButtonImage[buttonIndex].sprite = noteImage.sprite;
        musicTrackMuteLockButton[buttonIndex].interactable = true; 
        musicTrackButton[buttonIndex].interactable = true; 
        break;
      case MusicTrackState.Locked:
        musicTrackMuteLockButtonImage[buttonIndex].sprite = lockImage.sprite;
        musicTrackMuteLockButton[buttonIndex].interactable = false; 
        musicTrackButton[buttonIndex].interactable = false; 
        break;
    }
    
    musicTrackButtonText[buttonIndex].text = SoundAndMusicControl.getMusicTrackCaption(trueIndex);
  }
  
  
  public static void updateTrackButtonCaption(int trackIndex) 
  {
    // Converts a track index to its row: offset 10 and track 12 give row 2, while track 9 gives -1
    // and is skipped as off-screen.
    int buttonIndex = trackIndex - firstShownMusicTrackIndex;
    if (buttonIndex < 0 || buttonIndex >= musicTrackButtonCount) return;
    reflectMusicTrackStateInMusicCanvas(buttonIndex);
  }
  
  
  public void on_MusicTrackButton_Click(int buttonIndex)
  {
    // With music off, a row click does nothing.
    if (SoundAndMusicControl.musicOn)
    {
      SoundAndMusicControl.musicSource.Stop();
      SoundAndMusicControl.startPlayTrack(buttonIndex + firstShownMusicTrackIndex, false); 
      SoundAndMusicControl.musicSource.Play();
    }
  }
  
  
  public void on_MusicVolumeSlider_ValueChanged(float newVal)
  {
    // Skips writes made by code under the guard and calls made while no music source exists.
    if (SoundAndMusicControl.musicSource == null || programmaticInterfaceValuesChange)
      return;
    
    needToSaveChanges = true;
    SoundAndMusicControl.musicVolume = newVal; 
  }
 
 
  /// <summary>
  /// Lets other code push the current volume into the slider without marking the settings as
  /// changed.
  /// </summary>
  public static void updateMusicVolumeInterface()
  {
    programmaticInterfaceValuesChange = true;
    musicVolumeSlider.value = SoundAndMusicControl.musicVolume;
    programmaticInterfaceValuesChange = false;
  }
 
 
  public void on_ShuffleTracksToggle_ValueChanged(bool isOn)   
  {   
    needToSaveChanges = true;
   
    SoundAndMusicControl.shuffleTracks = shuffleMusicTracksToggle.isOn;
    shuffleMusicTracksToggleBackgroundImage.sprite = isOn ? okImage.sprite : blankImage.sprite;
   
    // A new shuffled order is built each time shuffle is turned on.
    if (SoundAndMusicControl.shuffleTracks)
    {
      SoundAndMusicControl.createShuffledMusicIndex();
    }
  }
 
 
  public void on_SetDefaultMusicButton_Click()
  {
    needToSaveChanges = true;
    
    // Setting isOn raises the toggle's change event when the value differs; the volume is then
    // written through the guarded method so the slider handler ignores it.
    shuffleMusicTracksToggle.isOn = true;
    SoundAndMusicControl.setMusicEnabledState(true);
    updateMuteMusicButtonImage();
    SoundAndMusicControl.musicVolume = 1f;
    updateMusicVolumeInterface();
    SoundAndMusicControl.enableAllUnlockedMusicTracks();
    fillMusicButtonsByMusicTrackProperties();
  }
}

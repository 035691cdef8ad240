using UnityEngine;

/// <summary>
/// Background music: the tracks, their states, volume and shuffle. All state is static; the
/// component on the scene object "Sound And Music Control" (which also holds the music
/// AudioSource) only moves on to the next track when the playing one ends.
/// </summary>
public class SoundAndMusicControl : MonoBehaviour
{
  public const int musicTrackCount = 17; // as many as ITranslation.musicTrackName names
  
  /// <summary>
  /// The music total score at which each track unlocks; track 0 is open from the start and the
  /// last value is the score of a fully unlocked music list.
  /// </summary>
  private static readonly ulong[] musicTrackUnlockScore = new ulong[musicTrackCount]
  {
    0, 20000, 50000, 100000, 200000, 350000, 500000, 750000, 1000000,
    1500000, 2000000, 3000000, 4000000, 5000000, 6500000, 8000000, 10000000
  };
  
  public static AudioSource musicSource;
  public static bool musicOn = true;
  public static bool shuffleTracks = true;
  /// <summary>
  /// Keeps the music silent while the game is still loading; TopLevelLogic clears it when the
  /// setup is finished.
  /// </summary>
  public static bool musicDisabledBecauseOfGameStart = true;
  public static MusicTrackState[] musicTrackState = new MusicTrackState[musicTrackCount];
  public static int curMusicTrueIndex = -1; // index of the track itself, not its place in the shuffled order
  public static int maxUnlockedMusicTrackIndex = 0;
  private static int[] shuffledMusicIndex;
  private static int curShuffledPosition = -1;
  private static float volume = 1f;
  
  /// <summary>
  /// Setting the volume sets it on the music source too, so the source must exist (setup()).
  /// </summary>
  public static float musicVolume
  {
    get { return volume; }
    set
    {
      volume = value;
      musicSource.volume = value;
    }
  }
  
  
  /// <summary>
  /// Must run before the profile is applied: every track starts enabled, so that the profile can
  /// disable the ones the player muted, and its score then locks the ones not reached yet.
  /// </summary>
  public static void setup()
  {
    SceneUtils.tryToFindMandatoryNamedObjectComponent<AudioSource>(out musicSource, "Sound And Music Control");
    musicSource.loop = false;
    musicSource.Stop();
    
    for (int i = 0; i < musicTrackCount; i++)
    {
      musicTrackState[i] = MusicTrackState.Enabled;
    }
    maxUnlockedMusicTrackIndex = 0;
    
    musicOn = true;
    shuffleTracks = true;
    musicVolume = 1f;
    curMusicTrueIndex = -1;
    musicDisabledBecauseOfGameStart = true;
    createShuffledMusicIndex();
  }
  
  
  void Update()
  {
    if (musicDisabledBecauseOfGameStart)
      return;
    
    if (!musicOn)
    {
      if (musicSource.isPlaying)
        musicSource.Stop();
      return;
    }
    
    if (!musicSource.isPlaying)
    {
      // The score may have grown while the track played, so the locks are checked before the
      // next one is chosen.
      updateTrackLockedStateByScore();
      gotoNextTrack();
    }
  }
  
  
  /// <summary>
  /// Builds a new random order of all tracks; the playing track keeps its place, so the order
  /// goes on from it.
  /// </summary>
  public static void createShuffledMusicIndex()
  {
    shuffledMusicIndex = RandUtils.createShuffledIndicesArray(musicTrackCount);
    curShuffledPosition = curMusicTrueIndex < 0 ? -1 : System.Array.IndexOf(shuffledMusicIndex, curMusicTrueIndex);
  }
  
  
  /// <summary>
  /// Plays a track from its start. With indexInShuffledOrder the index is a place in the shuffled
  /// order, otherwise it is the track's own index.
  /// </summary>
  public static void startPlayTrack(int index, bool indexInShuffledOrder)
  {
    int prevTrueIndex = curMusicTrueIndex;
    
    if (indexInShuffledOrder)
    {
      curShuffledPosition = index;
      curMusicTrueIndex = shuffledMusicIndex[index];
    }
    else
    {
      curMusicTrueIndex = index;
      curShuffledPosition = System.Array.IndexOf(shuffledMusicIndex, index);
    }
    
    musicSource.clip = Resources.Load<AudioClip>(getMusicTrackResourcePath(curMusicTrueIndex));
    musicSource.volume = volume;
    musicSource.Play();
    
    if (prevTrueIndex >= 0 && prevTrueIndex != curMusicTrueIndex)
      MusicCanvas.updateTrackButtonCaption(prevTrueIndex);
    MusicCanvas.updateTrackButtonCaption(curMusicTrueIndex);
  }
  
  
  private static string getMusicTrackResourcePath(int trueIndex)
  {
    return "Music/Track" + trueIndex.ToString("00");
  }
  
  
  /// <summary>
  /// Plays the enabled track that follows the current one, in track order or in the shuffled
  /// order, coming round to the start; with no enabled track the music stops.
  /// </summary>
  private static void gotoNextTrack()
  {
    for (int step = 1; step <= musicTrackCount; step++)
    {
      if (shuffleTracks)
      {
        int position = (curShuffledPosition + step) % musicTrackCount;
        if (musicTrackState[shuffledMusicIndex[position]] == MusicTrackState.Enabled)
        {
          startPlayTrack(position, true);
          return;
        }
      }
      else
      {
        int trueIndex = (curMusicTrueIndex + step) % musicTrackCount;
        if (musicTrackState[trueIndex] == MusicTrackState.Enabled)
        {
          startPlayTrack(trueIndex, false);
          return;
        }
      }
    }
    
    musicSource.Stop();
  }
  
  
  /// <summary>
  /// Called when a track is muted or locked: if it is the one playing, the next enabled one plays
  /// instead (or the music stops when there is none).
  /// </summary>
  public static void gotoOtherTrackIfPlaying(int trueIndex)
  {
    if (trueIndex == curMusicTrueIndex && musicSource.isPlaying)
      gotoNextTrack();
  }
  
  
  /// <summary>
  /// True when this track is enabled and no other one is.
  /// </summary>
  public static bool isTheOnlyAllowedTrack(int trueIndex)
  {
    for (int i = 0; i < musicTrackCount; i++)
    {
      if ((musicTrackState[i] == MusicTrackState.Enabled) != (i == trueIndex))
        return false;
    }
    return true;
  }
  
  
  /// <summary>
  /// Music off stops the source at once; music on goes on with the current track when it is
  /// enabled, otherwise Update picks the next one.
  /// </summary>
  public static void setMusicEnabledState(bool enabled)
  {
    musicOn = enabled;
    
    if (!enabled)
    {
      musicSource.Stop();
      return;
    }
    
    if (!musicDisabledBecauseOfGameStart && !musicSource.isPlaying &&
        curMusicTrueIndex >= 0 && musicTrackState[curMusicTrueIndex] == MusicTrackState.Enabled)
    {
      startPlayTrack(curMusicTrueIndex, false);
    }
  }
  
  
  public static void enableAllUnlockedMusicTracks()
  {
    for (int i = 0; i < musicTrackCount; i++)
    {
      if (musicTrackState[i] == MusicTrackState.Disabled)
        musicTrackState[i] = MusicTrackState.Enabled;
    }
  }
  
  
  public static ulong getFullMusicUnlockScore()
  {
    return musicTrackUnlockScore[musicTrackCount - 1];
  }
  
  
  /// <summary>
  /// The track's name in the current language; a locked track also shows the score that unlocks
  /// it, and the playing track is marked.
  /// </summary>
  public static string getMusicTrackCaption(int trueIndex)
  {
    string caption = Translation.current.musicTrackName(trueIndex);
    
    if (musicTrackState[trueIndex] == MusicTrackState.Locked)
      return caption + " (" + musicTrackUnlockScore[trueIndex] + ")";
    
    if (trueIndex == curMusicTrueIndex && musicSource.isPlaying)
      return "> " + caption;
    
    return caption;
  }
  
  
  /// <summary>
  /// Locks the tracks whose score is not reached and unlocks (enabled) the ones that are, telling
  /// of each newly unlocked track; a track that gets locked while playing gives way to the next.
  /// </summary>
  public static void updateTrackLockedStateByScore()
  {
    ulong score = PlayerProfile.getMusicTotalScore();
    
    maxUnlockedMusicTrackIndex = 0;
    for (int i = 0; i < musicTrackCount; i++)
    {
      if (score < musicTrackUnlockScore[i])
      {
        if (musicTrackState[i] != MusicTrackState.Locked)
        {
          musicTrackState[i] = MusicTrackState.Locked;
          MusicCanvas.updateTrackButtonCaption(i);
        }
      }
      else
      {
        maxUnlockedMusicTrackIndex = i;
        if (musicTrackState[i] == MusicTrackState.Locked)
        {
          musicTrackState[i] = MusicTrackState.Enabled;
          MusicCanvas.updateTrackButtonCaption(i);
          BottomNotificationCanvas.addMessage(Translation.current.unlocked() + ": " + Translation.current.musicTrackName(i));
        }
      }
    }
    
    if (curMusicTrueIndex >= 0 && musicTrackState[curMusicTrueIndex] == MusicTrackState.Locked)
      gotoOtherTrackIfPlaying(curMusicTrueIndex);
  }
}

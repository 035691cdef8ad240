/*
 * Tests the music part. setupMusic builds the music object, its screen and notifications with zero
 * scores, and setMusicScore sets the earlier games' total and reruns the track unlock. The tests
 * check which tracks unlock at which score, the next-track choice past disabled and locked tracks
 * as clips end during frame runs, and the evenness of the shuffle. They also check that track
 * states and music settings come back after the profile is saved and loaded under a fresh reset.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MusicTests
{
	// The scene part the music needs: the music object with its component, and the screens it
	// tells of changes.
	static void setupMusic()
	{
		Translation.initAllTranslations();
		SoundAndMusicControl.setup();
		GameObject.Find("Sound And Music Control").AddComponent<SoundAndMusicControl>();
		MusicCanvas.setup();
		BottomNotificationCanvas.setup();
		// Both scores are zeroed so each test starts its unlocks from nothing.
		PlayerProfile.prevGamesMusicTotalScore = 0;
		PlayerProfile.curGameScore = 0;
	}

	static void setMusicScore(ulong score)
	{
		PlayerProfile.prevGamesMusicTotalScore = score;
		// The track states are recomputed from the new total by this call.
		SoundAndMusicControl.updateTrackLockedStateByScore();
	}

	[Fact]
	public void TracksUnlockAtTheirScoresAndStayLockedBelow()
	{
		EngineHost.Reset();
		setupMusic();
		MusicTrackState[] states = SoundAndMusicControl.musicTrackState;
		// The full unlock score is the total at which the last track, index 16, opens: one below
		// it leaves 16 locked and 15 as the highest open track.
		ulong full = SoundAndMusicControl.getFullMusicUnlockScore();

		setMusicScore(0);
		Assert.Equal(MusicTrackState.Enabled, states[0]);
		Assert.Equal(MusicTrackState.Locked, states[1]);
		Assert.Equal(0, SoundAndMusicControl.maxUnlockedMusicTrackIndex);

		setMusicScore(full - 1);
		Assert.Equal(MusicTrackState.Enabled, states[15]);
		Assert.Equal(MusicTrackState.Locked, states[16]);
		Assert.Equal(15, SoundAndMusicControl.maxUnlockedMusicTrackIndex);

		// A track the player muted stays muted when the score grows.
		states[3] = MusicTrackState.Disabled;
		setMusicScore(full);
		Assert.Equal(MusicTrackState.Enabled, states[16]);
		Assert.Equal(MusicTrackState.Disabled, states[3]);
		Assert.Equal(16, SoundAndMusicControl.maxUnlockedMusicTrackIndex);
	}

	[Fact]
	public void NextTrackSkipsDisabledAndLockedOnes()
	{
		EngineHost.Reset();
		setupMusic();
		MusicTrackState[] states = SoundAndMusicControl.musicTrackState;
		setMusicScore(SoundAndMusicControl.getFullMusicUnlockScore() - 1); // only the last is locked
		SoundAndMusicControl.shuffleTracks = false;
		// Tracks 1 to 14 except 4 are disabled, leaving 0, 4 and 15 enabled and 16 locked, so the
		// unshuffled order visits 0, 4, 15 and then wraps to 0.
		for (int i = 1; i < 15; i++)
			if (i != 4)
				states[i] = MusicTrackState.Disabled;
		SoundAndMusicControl.musicDisabledBecauseOfGameStart = false;

		SoundAndMusicControl.startPlayTrack(0, false);
		// Frames per track are the clip length in seconds times 30 frames a second plus 2 spare
		// frames; a 10-second clip gives 302.
		int framesForTrack = (int)(SoundAndMusicControl.musicSource.clip.length * 30f) + 2;
		EngineHost.RunFrames(framesForTrack);
		Assert.Equal(4, SoundAndMusicControl.curMusicTrueIndex);
		EngineHost.RunFrames(framesForTrack);
		Assert.Equal(15, SoundAndMusicControl.curMusicTrueIndex);
		EngineHost.RunFrames(framesForTrack);
		Assert.Equal(0, SoundAndMusicControl.curMusicTrueIndex); // 16 is locked: round to the start
		Assert.True(SoundAndMusicControl.musicSource.isPlaying);

		// Muting the playing track moves on at once; with music off nothing plays.
		SoundAndMusicControl.musicTrackState[0] = MusicTrackState.Disabled;
		// Track 0 is muted while it plays, so this call moves on at once to the next enabled
		// track, 4.
		SoundAndMusicControl.gotoOtherTrackIfPlaying(0);
		Assert.Equal(4, SoundAndMusicControl.curMusicTrueIndex);
		SoundAndMusicControl.setMusicEnabledState(false);
		EngineHost.RunFrames(framesForTrack);
		Assert.False(SoundAndMusicControl.musicSource.isPlaying);
	}

	[Fact]
	public void ShuffledOrderPutsATrackAtEveryPlaceAlike()
	{
		EngineHost.Reset();
		// expected is the count each place gets under an even shuffle; the band of 200 either way
		// allows for chance.
		const int shuffles = 34000, expected = shuffles / SoundAndMusicControl.musicTrackCount;
		int atSecond = 0, atLast = 0;
		for (int i = 0; i < shuffles; i++)
		{
			// Only the place of track 0 is counted, and only places 1 and last are checked.
			int place = System.Array.IndexOf(RandUtils.createShuffledIndicesArray(SoundAndMusicControl.musicTrackCount), 0);
			if (place == 1) atSecond++;
			if (place == SoundAndMusicControl.musicTrackCount - 1) atLast++;
		}
		Assert.InRange(atSecond, expected - 200, expected + 200);
		Assert.InRange(atLast, expected - 200, expected + 200);
	}

	[Fact]
	public void TrackStatesSurviveProfileSavedAndLoaded()
	{
		EngineHost.Reset();
		// A random temporary folder keeps this profile file apart from other runs.
		string dataPath = Path.Combine(Path.GetTempPath(), "music-tests-" + Path.GetRandomFileName());
		Directory.CreateDirectory(dataPath);
		EngineHost.persistentDataPath = dataPath;
		setupMusic();
		PlayerProfile.initCypher();
		setMusicScore(SoundAndMusicControl.getFullMusicUnlockScore() - 1);
		SoundAndMusicControl.musicTrackState[5] = MusicTrackState.Disabled;
		SoundAndMusicControl.shuffleTracks = false;
		SoundAndMusicControl.musicOn = false;
		SoundAndMusicControl.musicVolume = 0.5f;
		// The profile data is built first and then written; the write reports success as a bool.
		PlayerProfile.createProfileSaveData();
		Assert.True(PlayerProfile.saveCreatedPlayerProfileDataLocally());

		// The program started again: fresh music settings, then the profile from disk.
		EngineHost.Reset();
		EngineHost.persistentDataPath = dataPath;
		setupMusic();
		// Loading after the reset and setupMusic must override the fresh defaults; track 16 stays
		// locked because the saved score was one below full.
		Assert.True(PlayerProfile.loadAndApplyLocalPlayerProfile());

		MusicTrackState[] states = SoundAndMusicControl.musicTrackState;
		Assert.Equal(MusicTrackState.Disabled, states[5]);
		Assert.Equal(MusicTrackState.Enabled, states[4]);
		Assert.Equal(MusicTrackState.Locked, states[16]);
		Assert.False(SoundAndMusicControl.shuffleTracks);
		Assert.False(SoundAndMusicControl.musicOn);
		Assert.Equal(0.5f, SoundAndMusicControl.musicVolume, 3);
	}
}

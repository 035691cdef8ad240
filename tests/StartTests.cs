/*
 * Each test starts the game from the loader scene, drives it through the canvases' click handlers,
 * key presses and frames, and checks which canvas TopLevelLogic.currentCanvas holds afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class StartTests
{
	[Fact]
	public void theLoaderSceneLoadsTheGameThroughTheLoginScreenToTheMainMenu()
	{
		startToCloudLogin();

		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		EngineHost.RunFrame();
		Assert.Same(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void theHelpScreenShowsTheHelpTextAndEscapeReturnsToTheMenu()
	{
		startToMainMenu();

		component<MainMenuCanvas>().on_MainMenuHelpButton_Click();
		Assert.Same(HelpCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(Translation.current.helpText(), GameObject.Find("Help Text").GetComponent<Text>().text);

		// The key press takes effect in the next frame, so that frame must run before the menu is
		// checked.
		EngineHost.PressKeyNextFrame(KeyCode.Escape);
		EngineHost.RunFrame();
		Assert.Same(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void theStartRefusesAClickOnALockedMusicTrack()
	{
		// The profile lives in statics that other tests change; its music score is a fresh one's.
		PlayerProfile.prevGamesMusicTotalScore = PlayerProfile.curGameScore = 0;
		string printed = runProgram("frames 300", "click CloudLoginCanvas.on_SkipLoginButton_Click",
			"click MainMenuCanvas.on_MusicButton_Click", "click MusicCanvas.on_MusicTrackButton_Click 1");
		// The refusal appears only in the printed output; the current music track index staying 0
		// shows the click changed nothing.
		Assert.Contains("Music Track 1 Button is not interactable now", printed);
		Assert.Equal(0, SoundAndMusicControl.curMusicTrueIndex);
	}
}

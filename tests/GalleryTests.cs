using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestGame;

public class GalleryTests
{
	[Fact]
	public void escapeFromTheBackgroundImageViewReturnsToTheGame()
	{
		startToMainMenu();
		component<SetupNewGameCanvas>().on_DifficultyLevelButton_Click(1);
		EngineHost.RunFrame();
		GameObject.Find("View Background Image PseudoButton").SendMessage("OnMouseDown");
		EngineHost.RunFrame();
		Assert.Same(GalleryImageViewCanvas.ui, TopLevelLogic.currentCanvas);

		// The game, shown again in that frame, must not take the same Escape as leaving to the menu.
		EngineHost.PressKeyNextFrame(KeyCode.Escape);
		EngineHost.RunFrame();
		Assert.Same(GameCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void holdingTheVideoListDownButtonScrollsTheList()
	{
		startToMainMenu();
		component<MainMenuCanvas>().on_VideoGalleryButton_Click();
		VideoGalleryCanvas videoGallery = component<VideoGalleryCanvas>();
		videoGallery.on_VideoListDownButton_PointerDown();
		// One step at once, the next after a third of a second.
		EngineHost.RunFrames(12);
		videoGallery.on_VideoListDownButton_PointerUp();

		Assert.StartsWith("3. ", GameObject.Find("Play Video 0 Button Locked Text").GetComponent<Text>().text);
	}
}

using UnityEngine;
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
}

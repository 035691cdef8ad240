using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void theLoaderSceneLoadsTheGameThroughTheLoginScreenToTheMainMenu()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		// A fresh program: the loading stages kept in statics start again.
		MaterialGenerator.initStarted = MaterialGenerator.initFinished = false;
		MeshSamples.initStarted = MeshSamples.initFinished = false;

		GameScene.loadLoaderScene();
		EngineHost.RunFrames(300);
		Assert.Same(CloudLoginCanvas.ui, TopLevelLogic.currentCanvas);

		((CloudLoginCanvas)GameScene.components[typeof(CloudLoginCanvas)]).on_SkipLoginButton_Click();
		EngineHost.RunFrame();
		Assert.Same(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

public class CloudTests : IDisposable
{
	public void Dispose()
	{
		PlayerProfile.loginToCloudSuccessful = false;
	}

	static T component<T>() where T : Component
	{
		return (T)GameScene.components[typeof(T)];
	}

	[Fact]
	public void FailedCloudSaveOffersRetryAndIgnoreReturnsToSynchronizationWithItsRetry()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = Path.Combine(Path.GetTempPath(), "cloud-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(EngineHost.persistentDataPath);
		// A broken cloud: the saved games' folder can't be made, so every upload fails.
		File.WriteAllText(Path.Combine(EngineHost.persistentDataPath, "PlayGamesSavedGames"), string.Empty);
		PlayerProfile.loginToCloudSuccessful = false;
		MaterialGenerator.initStarted = MaterialGenerator.initFinished = false;
		MeshSamples.initStarted = MeshSamples.initFinished = false;
		GameScene.loadLoaderScene();
		for (int i = 0; i < 3000 && !(CloudLoginCanvas.ui != null && TopLevelLogic.currentCanvas == CloudLoginCanvas.ui); i++)
			EngineHost.RunFrame();

		component<CloudLoginCanvas>().on_LoginToCloudButton_Click();
		EngineHost.RunFrames(10);
		Assert.Equal(FailedToSaveDataToCloudCanvas.ui, TopLevelLogic.currentCanvas);

		// A retry that fails again comes back to the failure screen, which still returns to the
		// synchronization screen.
		component<FailedToSaveDataToCloudCanvas>().on_RetrySaveToCloudButton_Click();
		EngineHost.RunFrames(10);
		Assert.Equal(FailedToSaveDataToCloudCanvas.ui, TopLevelLogic.currentCanvas);

		component<FailedToSaveDataToCloudCanvas>().on_IgnoreSaveToCloudButton_Click();
		Assert.Equal(SynchronizationCanvas.ui, TopLevelLogic.currentCanvas);
		Assert.Equal(Translation.current.errorDuringCloudDataSaving(), SynchronizationCanvas.synchronizationResultText.text);
		Assert.True(GameObject.Find("Synchronization Retry Button").activeSelf);
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;
using static TestGame;

public class CloudTests : IDisposable
{
	public void Dispose()
	{
		PlayerProfile.loginToCloudSuccessful = false;
	}

	[Fact]
	public void FailedCloudSaveOffersRetryAndIgnoreReturnsToSynchronizationWithItsRetry()
	{
		string dataPath = freshDataPath();
		// A broken cloud: the saved games' folder can't be made, so every upload fails.
		File.WriteAllText(Path.Combine(dataPath, "PlayGamesSavedGames"), string.Empty);
		startToCloudLogin(dataPath);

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

using UnityEngine;
using Xunit;
using static TestGame;

public class PlayTests
{
	static Vector3 cellScreenPoint(int x, int y)
	{
		return Camera.main.WorldToScreenPoint(CycleDeletionPuzzleGrid.gridPositionToWorldPosition(x, y));
	}

	[Fact]
	public void whileAClosedCycleIsDeletedTheInteractionBlockerTakesTheMouseOverThePieces()
	{
		startToCloudLogin();
		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		CycleDeletionPuzzleGrid.clear();
		placeAngleTube(2, 2, 2, 2);
		placeAngleTube(3, 2, 1, 2);
		placeAngleTube(2, 3, 3, 2);
		placeAngleTube(3, 3, 0, 2);
		CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();
		Assert.Same(CycleDeletionPuzzleGrid.objectGrid[2, 2].gameObject, EngineHost.PickObjectAt(cellScreenPoint(2, 2)));

		CycleDeletionGame.pseudoButtonPressed(PseudoButtonEnum.OK);
		EngineHost.RunFrame();
		Assert.Same(CycleDeletionGame.interactionBlocker, EngineHost.PickObjectAt(cellScreenPoint(2, 2)));

		EngineHost.RunFrames(30);
		Assert.False(CycleDeletionGame.interactionBlocker.activeSelf);
		Assert.Equal(40UL, PlayerProfile.curGameScore);
	}

	[Fact]
	public void aSpikedSphereMadeOutsideTheGameScreenTakesItsMicroLightnings()
	{
		startToCloudLogin();
		CycleDeletionPuzzleGrid.clear();
		var item = new SaveGameGridItem();
		item.x = item.y = 4;
		item.type = (byte)((int)GridObjectTypes.SpikedSphere << 3);
		MeshSamples.createGridObjectFromSaveDataAndPlaceOnTheGrid(item);

		CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();
		Assert.False(CycleDeletionPuzzleGrid.objectGrid[4, 4].GetComponent<SpikedSphereScript>().microLightnings.activeSelf);
	}

	[Fact]
	public void anEndedGamesPlayTimeCountsOnceAlsoWhenTheNextGameStarts()
	{
		startToCloudLogin();
		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		EngineHost.RunFrames(30);
		ulong before = PlayerProfile.prevGamesTotalPlayTime;

		CycleDeletionGame.createProfileAndSaveGameAfterGameOverAndSaveLocally();
		ulong afterGameOver = PlayerProfile.prevGamesTotalPlayTime;
		Assert.InRange(afterGameOver - before, 900ul, 1100ul);

		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		Assert.Equal(afterGameOver, PlayerProfile.prevGamesTotalPlayTime);
	}
}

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
}

/*
 * Plays parts of the game through the static game and grid classes after TestGame brings the
 * program to the cloud login screen. The tests check that the interaction blocker covers the
 * pieces while a closed cycle is deleted, and that a tube's angle reads as the right quarter.
 * Fixed and rotation tubes that find no cell must leave no object, a spiked sphere built from save
 * data starts with its micro lightnings off, and an ended game's play time is added once.
 * cellScreenPoint maps a grid cell to screen coordinates for EngineHost.PickObjectAt.
 */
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
		// Before the OK press, a pick at the centre of cell (2,2) hits the piece placed there.
		Assert.Same(CycleDeletionPuzzleGrid.objectGrid[2, 2].gameObject, EngineHost.PickObjectAt(cellScreenPoint(2, 2)));

		CycleDeletionGame.pseudoButtonPressed(PseudoButtonEnum.OK);
		EngineHost.RunFrame();
		// One frame after OK, the same screen point hits the blocker, so clicks there no longer
		// reach the pieces.
		Assert.Same(CycleDeletionGame.interactionBlocker, EngineHost.PickObjectAt(cellScreenPoint(2, 2)));

		// After 30 more frames the deletion is over: the blocker is inactive and the game score
		// stands at 40.
		EngineHost.RunFrames(30);
		Assert.False(CycleDeletionGame.interactionBlocker.activeSelf);
		Assert.Equal(40UL, PlayerProfile.curGameScore);
	}

	[Fact]
	public void aTubeTurnedToAQuarterKeepsThatQuarterWhenItsAngleReadsBackJustBelowIt()
	{
		startToCloudLogin();
		CycleDeletionPuzzleGrid.clear();
		placeAngleTube(4, 4, 3, 2);
		GridObject tube = CycleDeletionPuzzleGrid.objectGrid[4, 4];
		// 269.99 degrees is 2.9999 quarters, and the test expects 3, not the 2 that truncation
		// gives; 359.99 must read 0, so the reading goes to the nearest quarter and wraps 4 to 0.
		tube.transform.localEulerAngles = new Vector3(0f, 269.99f, 0f);
		Assert.Equal(3, tube.getRotationAngle());
		tube.transform.localEulerAngles = new Vector3(0f, 359.99f, 0f);
		Assert.Equal(0, tube.getRotationAngle());
	}

	[Fact]
	public void aFixedTubeThatFindsNoCellOnACrowdedBoardLeavesNothingBehind()
	{
		startToCloudLogin();
		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		CycleDeletionGame.stage = 1; // the stage that brings fixed and rotation tubes
		CycleDeletionPuzzleGrid.clear();
		EngineHost.RunFrame();
		// Only the outer ring is free, where fixed and rotation tubes never go.
		for (int x = 1; x < CycleDeletionPuzzleGrid.puzzleWidth - 1; x++)
			for (int y = 1; y < CycleDeletionPuzzleGrid.puzzleHeight - 1; y++)
				placeAngleTube(x, y, 0, 2);
		// Each of 100 turns must place new random objects and then empties the outer ring again,
		// so the next turn finds the same crowded board; the ring objects are destroyed at once
		// and their cells set to null.
		for (int turn = 0; turn < 100; turn++)
		{
			Assert.True(CycleDeletionPuzzleGrid.tryToPlaceNewRandomObjects());
			for (int x = 0; x < CycleDeletionPuzzleGrid.puzzleWidth; x++)
				for (int y = 0; y < CycleDeletionPuzzleGrid.puzzleHeight; y++)
					if ((x == 0 || y == 0 || x == CycleDeletionPuzzleGrid.puzzleWidth - 1 || y == CycleDeletionPuzzleGrid.puzzleHeight - 1)
						&& CycleDeletionPuzzleGrid.objectGrid[x, y] != null)
					{
						GameObject.DestroyImmediate(CycleDeletionPuzzleGrid.objectGrid[x, y].gameObject);
						CycleDeletionPuzzleGrid.objectGrid[x, y] = null;
					}
		}

		// Afterwards no FixedTube or RotationTube object may remain under the pieces' parent,
		// whether it was placed or not.
		Transform pieces = MeshSamples.gameTubesParentTransform;
		for (int i = 0; i < pieces.childCount; i++)
		{
			GridObject piece = pieces.GetChild(i).GetComponent<GridObject>();
			Assert.False(piece != null && (piece.objectType == GridObjectTypes.FixedTube || piece.objectType == GridObjectTypes.RotationTube));
		}
	}

	[Fact]
	public void aSpikedSphereMadeOutsideTheGameScreenTakesItsMicroLightnings()
	{
		startToCloudLogin();
		CycleDeletionPuzzleGrid.clear();
		var item = new SaveGameGridItem();
		item.x = item.y = 4;
		// The type byte holds the object type shifted left by 3 bits, with the low three bits left
		// at zero here.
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
		// 30 frames are one second at the loop's rate, so game over must grow the total by 900 to
		// 1100 units, about 1000 for that second.
		ulong before = PlayerProfile.prevGamesTotalPlayTime;

		CycleDeletionGame.createProfileAndSaveGameAfterGameOverAndSaveLocally();
		ulong afterGameOver = PlayerProfile.prevGamesTotalPlayTime;
		Assert.InRange(afterGameOver - before, 900ul, 1100ul);

		// Starting the next game must not add the ended game's time a second time.
		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		Assert.Equal(afterGameOver, PlayerProfile.prevGamesTotalPlayTime);
	}
}

/*
 * Exercises the puzzle grid directly after TestGame brings the program to the cloud login screen.
 * A new level-0 game is played five turns and its pieces' end colours are checked against the
 * game's colour variability. A hand-built closed square of angle tubes is deleted, while an open
 * three-piece chain beside it stays. A board of ten varied objects is saved, cleared and rebuilt.
 * describeBoard turns every placed piece into one text line, so two boards compare as equal
 * strings.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Xunit;
using static TestGame;

public class MeshSamplesTests
{
	[Fact]
	public void piecesOfANewGameAtLevel0KeepTheirEndColoursWithinItsColourVariability()
	{
		startToCloudLogin();
		CycleDeletionGame.startNewGameWithDifficultyLevel(0);
		// Five turns with 30 frames apiece put pieces on the board; the test later requires at
		// least three.
		for (int turn = 0; turn < 5; turn++)
		{
			CycleDeletionGame.pseudoButtonPressed(PseudoButtonEnum.OK);
			EngineHost.RunFrames(30);
		}

		Assert.Equal(3, CycleDeletionGame.colorVariability);
		int pieces = 0;
		foreach (GridObject piece in CycleDeletionPuzzleGrid.objectGrid)
		{
			if (piece == null) continue;
			pieces++;
			foreach (TubeEndColorSet end in new[] { piece.upColor, piece.rightColor, piece.downColor, piece.leftColor })
			{
				if (end.isUnused()) continue;
				// Each end colour set packs two colours in one byte, the first in the low four
				// bits and the second in the high four; 0x21 gives first 1 and second 2. With
				// variability 3 both must be 0 to 2, though the second may also be the unused
				// marker.
				int first = (byte)end & 0xF, second = (byte)end >> 4;
				Assert.InRange(first, 0, 2);
				Assert.True(second == TubeEndColorSet.unusedColor || second < 3);
			}
		}
		Assert.True(pieces >= 3);
	}

	[Fact]
	public void closedCycleOfOneColourIsDeletedWithScoreWhileAnOpenChainStays()
	{
		startToCloudLogin();
		CycleDeletionPuzzleGrid.clear();
		// A square of four corners (up-right, up-left, down-right, down-left) closes a cycle.
		placeAngleTube(2, 2, 2, 4);
		placeAngleTube(3, 2, 1, 4);
		placeAngleTube(2, 3, 3, 4);
		placeAngleTube(3, 3, 0, 4);
		// The same square without its last corner stays open.
		placeAngleTube(8, 5, 2, 4);
		placeAngleTube(9, 5, 1, 4);
		placeAngleTube(8, 6, 3, 4);
		// The grid state is updated once, after all placements, before markTubesForDeletion is
		// asked whether anything closes.
		CycleDeletionPuzzleGrid.updatePuzzleStateAfterPlacementChange();

		// True means something was marked; deleteTubes then returns the score, reports the deleted
		// count and, through its flags, whether any explosions, gifts or discharges happened.
		Assert.True(CycleDeletionPuzzleGrid.markTubesForDeletion());
		int deleted;
		bool explosions, gifts, discharges;
		int score = CycleDeletionPuzzleGrid.deleteTubes(out deleted, out explosions, out gifts, out discharges);

		Assert.Equal(4, score);
		Assert.Equal(4, deleted);
		GridObject[,] grid = CycleDeletionPuzzleGrid.objectGrid;
		Assert.True(grid[2, 2] == null && grid[3, 2] == null && grid[2, 3] == null && grid[3, 3] == null);
		Assert.True(grid[8, 5] != null && grid[9, 5] != null && grid[8, 6] != null);
	}

	/// <summary>
	/// Lists each non-null piece in objectGrid's enumeration order: its cell, object and tube type,
	/// rotation angle when used, and each end's colour byte after rotation with the links to later
	/// directions, so each linked pair appears once through the other &gt; dir test. It then adds
	/// the countdown when used and a movable or fixed label. The text serves as the board's
	/// fingerprint for the save test.
	/// </summary>
	static string describeBoard()
	{
		var text = new StringBuilder();
		var dirs = new[] { TubeEndDirection.Up, TubeEndDirection.Right, TubeEndDirection.Down, TubeEndDirection.Left };
		foreach (GridObject piece in CycleDeletionPuzzleGrid.objectGrid)
		{
			if (piece == null) continue;
			text.Append(piece.gridX + "," + piece.gridY + " " + piece.objectType + " " + piece.tubeType);
			if (piece.isRotationAngleUsed())
				text.Append(" angle " + piece.getRotationAngle());
			foreach (TubeEndDirection dir in dirs)
			{
				text.Append(" " + (byte)piece.getEndColorSetAfterRotation(dir));
				foreach (TubeEndDirection other in dirs)
					if (other > dir && piece.isLinkExistsAfterRotation(dir, other))
						text.Append(" " + dir + "-" + other);
			}
			if (piece.isStateChangeCountdownUsed())
				text.Append(" countdown " + piece.stateChangeCountdown);
			// The presence of a MeshCollider is what this text labels movable.
			text.Append(piece.GetComponent<MeshCollider>() != null ? " movable" : " fixed");
			text.AppendLine();
		}
		return text.ToString();
	}

	[Fact]
	public void savedBoardIsRestoredAsTheSameBoard()
	{
		startToCloudLogin();
		CycleDeletionPuzzleGrid.clear();
		GridObjectTypes[] types =
		{
			GridObjectTypes.Tube, GridObjectTypes.MulticolorTube, GridObjectTypes.ColorSwitchTube, GridObjectTypes.Stone,
			GridObjectTypes.TurningToSomeThingSpikedSphere, GridObjectTypes.FixedTube, GridObjectTypes.RotationTube,
			GridObjectTypes.CrossTubeWithStoneDestroyer, GridObjectTypes.TurningToStoneTube, GridObjectTypes.Tube,
		};
		// One object per type goes on the diagonal from (0,9) to (9,0), each created with colour
		// variability 9.
		for (int i = 0; i < types.Length; i++)
			CycleDeletionPuzzleGrid.placeGridObject(MeshSamples.createRandomGridObjectWithRequiredColorVariability(types[i], 9), i, 9 - i);
		// Timers are checked and a frame is run before the board is described, and the restored
		// board also gets a frame, so both are described in the same settled state.
		CycleDeletionPuzzleGrid.checkObjectsWithTimers();
		EngineHost.RunFrame();
		string board = describeBoard();

		// The save data is taken before clear(); each item then rebuilds its own object and places
		// it.
		List<SaveGameGridItem> saved = CycleDeletionPuzzleGrid.createSaveGameGridData();
		CycleDeletionPuzzleGrid.clear();
		foreach (SaveGameGridItem item in saved)
			MeshSamples.createGridObjectFromSaveDataAndPlaceOnTheGrid(item);
		EngineHost.RunFrame();

		Assert.Equal(board, describeBoard());
	}
}

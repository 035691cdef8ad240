using System.IO;
using UnityEngine;
using Xunit;
using static TestGame;

public class TypesTests
{
	// Changes one byte of the saved data (past the 4-byte length at the start of the file).
	static void changeSavedByte(string fileNameWithExtension, int index)
	{
		string path = EngineHost.persistentDataPath + "/" + fileNameWithExtension;
		byte[] bytes = File.ReadAllBytes(path);
		bytes[4 + index] ^= 0x01;
		File.WriteAllBytes(path, bytes);
	}

	// The game started as the program starts it; a new game of level 1, left with the pause
	// pseudo button, which saves the profile and the game.
	static void playNewGameAndPause()
	{
		startToMainMenu();
		MainMenuCanvas.continueSavedGameAllowed = false;
		component<MainMenuCanvas>().on_NewGameButton_Click();
		component<SetupNewGameCanvas>().on_DifficultyLevelButton_Click(1);
		EngineHost.RunFrames(5);
		Assert.Equal(GameCanvas.ui, TopLevelLogic.currentCanvas);
		CycleDeletionGame.pseudoButtonPressed(PseudoButtonEnum.Pause);
		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	static int pieceCount()
	{
		return CycleDeletionPuzzleGrid.createSaveGameGridData().Count;
	}

	[Fact]
	public void SavedGameAndProfileWithChangedBytesAreRefusedAndUnchangedOnesAccepted()
	{
		playNewGameAndPause();
		int savedPieces = pieceCount();
		ulong savedScore = PlayerProfile.bestGameScore;
		Assert.True(savedPieces > 0);

		CycleDeletionPuzzleGrid.clear();
		Assert.True(CycleDeletionGame.loadGame());
		Assert.Equal(savedPieces, pieceCount());
		PlayerProfile.bestGameScore = savedScore + 1;
		Assert.True(PlayerProfile.loadAndApplyLocalPlayerProfile());
		Assert.Equal(savedScore, PlayerProfile.bestGameScore);

		changeSavedByte(CycleDeletionGame.getSaveGameFileNameWithExtension(), 5);
		Assert.False(CycleDeletionGame.loadGame());
		changeSavedByte(PlayerProfile.getProfileFileNameWithExtension(), 20);
		Assert.False(PlayerProfile.loadAndApplyLocalPlayerProfile());
	}

	[Fact]
	public void TubeEndColoursAndLinksFollowTheRotation()
	{
		EngineHost.Reset();
		// An angle tube joining its red up end with its blue right end.
		GridObject tube = new GameObject("Angle Tube").AddComponent<GridObject>();
		tube.tubeType   = TubeTypes.Angle;
		tube.upColor    = new TubeEndColorSet(0xF0 | (byte)ColorEnum.red);
		tube.rightColor = new TubeEndColorSet(0xF0 | (byte)ColorEnum.blue);
		tube.downColor  = TubeEndColorSet.getUnused();
		tube.leftColor  = TubeEndColorSet.getUnused();
		tube.linkUpRight = true;

		// A quarter turn clockwise: the up end points right, the right end points down.
		tube.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Assert.True(tube.getEndColorSetAfterRotation(TubeEndDirection.Right) == tube.upColor);
		Assert.True(tube.getEndColorSetAfterRotation(TubeEndDirection.Down) == tube.rightColor);
		Assert.True(tube.getEndColorSetAfterRotation(TubeEndDirection.Up).isUnused());
		Assert.True(tube.isLinkExistsAfterRotation(TubeEndDirection.Down, TubeEndDirection.Right));
		Assert.False(tube.isLinkExistsAfterRotation(TubeEndDirection.Up, TubeEndDirection.Right));

		// Three quarter turns: the right end points up, the up end points left.
		tube.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
		Assert.True(tube.getEndColorSetAfterRotation(TubeEndDirection.Up) == tube.rightColor);
		Assert.True(tube.getEndColorSetAfterRotation(TubeEndDirection.Left) == tube.upColor);
		Assert.True(tube.isLinkExistsAfterRotation(TubeEndDirection.Up, TubeEndDirection.Left));
		Assert.False(tube.isLinkExistsAfterRotation(TubeEndDirection.Down, TubeEndDirection.Right));
	}
}

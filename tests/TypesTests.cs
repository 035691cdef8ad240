using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TypesTests
{
	static string freshDataPath()
	{
		string path = Path.Combine(Path.GetTempPath(), "types-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	// Changes one byte of the saved data (past the 4-byte length at the start of the file).
	static void changeSavedByte(string fileNameWithExtension, int index)
	{
		string path = EngineHost.persistentDataPath + "/" + fileNameWithExtension;
		byte[] bytes = File.ReadAllBytes(path);
		bytes[4 + index] ^= 0x01;
		File.WriteAllBytes(path, bytes);
	}

	[Fact]
	public void ProfileWithChangedBytesIsRefusedAndUnchangedOneAccepted()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = freshDataPath();
		Translation.initAllTranslations();
		PlayerProfile.initCypher();

		PlayerProfile.bestGameScore = 4321;
		PlayerProfile.createProfileSaveData();
		Assert.True(PlayerProfile.saveCreatedPlayerProfileDataLocally());

		PlayerProfile.bestGameScore = 0;
		Assert.True(PlayerProfile.loadAndApplyLocalPlayerProfile());
		Assert.Equal(4321UL, PlayerProfile.bestGameScore);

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

using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The game started as the program starts it, for the tests.</summary>
static class TestGame
{
	public static string freshDataPath()
	{
		string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	public static T component<T>() where T : Component
	{
		return (T)GameScene.components[typeof(T)];
	}

	/// <summary>A new start with its data in dataPath (a fresh folder if none), run until the cloud login screen shows.</summary>
	public static void startToCloudLogin(string dataPath = null)
	{
		resetEngine(dataPath);
		GameScene.loadLoaderScene();
		for (int i = 0; i < 3000 && !(CloudLoginCanvas.ui != null && TopLevelLogic.currentCanvas == CloudLoginCanvas.ui); i++)
			EngineHost.RunFrame();
		Assert.True(CloudLoginCanvas.ui != null && TopLevelLogic.currentCanvas == CloudLoginCanvas.ui, TopLevelLogic.errMsg);
	}

	static void resetEngine(string dataPath)
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = dataPath ?? freshDataPath();
		PlayerProfile.loginToCloudSuccessful = false;
		// The loading steps keep their state in statics; a new start in this process loads again.
		MaterialGenerator.initStarted = MaterialGenerator.initFinished = false;
		MeshSamples.initStarted = MeshSamples.initFinished = false;
	}

	/// <summary>The program on a fresh profile, its commands typed one a line; what it printed.</summary>
	public static string runProgram(params string[] commands)
	{
		resetEngine(null);
		TextReader input = Console.In;
		TextWriter output = Console.Out, printed = new StringWriter();
		Console.SetIn(new StringReader(string.Join("\n", commands)));
		Console.SetOut(printed);
		GameScene.loadLoaderScene();
		try
		{
			Program.runCommands();
		}
		finally
		{
			Console.SetIn(input);
			Console.SetOut(output);
		}
		return printed.ToString();
	}

	/// <summary>A new start, the cloud login skipped: the main menu.</summary>
	public static void startToMainMenu()
	{
		startToCloudLogin();
		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	/// <summary>An angle tube whose two ends have the colour; at angle 0 it joins down and left.</summary>
	public static void placeAngleTube(int x, int y, int quarterTurns, byte color)
	{
		var item = new SaveGameGridItem();
		item.x = (byte)x;
		item.y = (byte)y;
		item.angle = (byte)quarterTurns;
		item.type = (byte)((int)TubeTypes.Angle + ((int)GridObjectTypes.Tube << 3));
		item.upColor = item.rightColor = (byte)TubeEndColorSet.getUnused();
		item.downColor = item.leftColor = (byte)(color | 0xF0);
		MeshSamples.createGridObjectFromSaveDataAndPlaceOnTheGrid(item);
	}
}

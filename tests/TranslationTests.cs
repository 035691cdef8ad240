using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TranslationTests
{
	static string freshDataPath()
	{
		string path = Path.Combine(Path.GetTempPath(), "translation-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	static T component<T>() where T : Component
	{
		return (T)GameScene.components[typeof(T)];
	}

	// The game started as the program starts it, at the main menu.
	static void startGameUpToMainMenu()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = freshDataPath();
		PlayerProfile.loginToCloudSuccessful = false;
		GameScene.loadLoaderScene();
		for (int i = 0; i < 3000 && !(CloudLoginCanvas.ui != null && TopLevelLogic.currentCanvas == CloudLoginCanvas.ui); i++)
			EngineHost.RunFrame();
		component<CloudLoginCanvas>().on_SkipLoginButton_Click();
		Assert.Equal(MainMenuCanvas.ui, TopLevelLogic.currentCanvas);
	}

	[Fact]
	public void LanguageChosenOnTheLanguageScreenIsKeptInTheProfile()
	{
		startGameUpToMainMenu();
		component<MainMenuCanvas>().on_MainMenuLanguageButton_Click();
		int german = System.Array.IndexOf(Translation.allTranslations, GermanTranslation.translation);
		component<LanguageChoiseCanvas>().on_LanguageButton_Click(german);
		Assert.Equal("German - Deutsch", Translation.getCurrentLanguageCaption());
		component<LanguageChoiseCanvas>().on_BackToPrevCanvasButton_Click();

		Translation.current = EnglishTranslation.translation;
		Assert.True(PlayerProfile.loadAndApplyLocalPlayerProfile());
		Assert.Same(GermanTranslation.translation, Translation.current);
	}

	[Fact]
	public void UnknownLanguageNameFallsBackToEnglish()
	{
		EngineHost.Reset();
		Translation.initAllTranslations();

		Translation.setLanguageOrEnglishIfFailed("Korean");
		Assert.Same(KoreanTranslation.translation, Translation.current);

		Translation.setLanguageOrEnglishIfFailed("Klingon");
		Assert.Same(EnglishTranslation.translation, Translation.current);
	}

	[Fact]
	public void SystemLanguageIsChosenWhenTheLocaleNamesOneOfTheLanguages()
	{
		EngineHost.Reset();
		string lang = Environment.GetEnvironmentVariable("LANG");
		try
		{
			Environment.SetEnvironmentVariable("LANG", "ru_RU.UTF-8");
			Translation.initAllTranslations();
			Assert.Same(RussianTranslation.translation, Translation.current);

			Environment.SetEnvironmentVariable("LANG", "pt_BR.UTF-8");
			Translation.setSystemOrEnglishIfFailed();
			Assert.Same(PortugueseTranslation.translation, Translation.current);

			Environment.SetEnvironmentVariable("LANG", "zh_CN.UTF-8");
			Translation.setSystemOrEnglishIfFailed();
			Assert.Same(ChineseTranslation.translation, Translation.current);

			// A language the game has no translation for.
			Environment.SetEnvironmentVariable("LANG", "sv_SE.UTF-8");
			Translation.setSystemOrEnglishIfFailed();
			Assert.Same(EnglishTranslation.translation, Translation.current);
		}
		finally
		{
			Environment.SetEnvironmentVariable("LANG", lang);
		}
	}
}

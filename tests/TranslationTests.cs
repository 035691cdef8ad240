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

	[Fact]
	public void ProfileSavedWithOneLanguageRestoresIt()
	{
		EngineHost.Reset();
		EngineHost.persistentDataPath = freshDataPath();
		Translation.initAllTranslations();
		PlayerProfile.initCypher();

		Translation.current = GermanTranslation.translation;
		PlayerProfile.createProfileSaveData();
		Assert.True(PlayerProfile.saveCreatedPlayerProfileDataLocally());

		Translation.current = EnglishTranslation.translation;
		Assert.True(PlayerProfile.loadAndApplyLocalPlayerProfile());
		Assert.Same(GermanTranslation.translation, Translation.current);
		Assert.Equal("German - Deutsch", Translation.getCurrentLanguageCaption());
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

/*
 * The tests check how Translation picks its current language: on the language screen, which keeps
 * the choice in the profile, by name, and from the LANG locale, falling back to English when
 * nothing matches.
 */
using System;
using UnityEngine;
using Xunit;
using static TestGame;

public class TranslationTests
{
	[Fact]
	public void LanguageChosenOnTheLanguageScreenIsKeptInTheProfile()
	{
		startToMainMenu();
		component<MainMenuCanvas>().on_MainMenuLanguageButton_Click();
		// The language button takes an index into Translation.allTranslations, so German's
		// position is looked up rather than assumed.
		int german = System.Array.IndexOf(Translation.allTranslations, GermanTranslation.translation);
		component<LanguageChoiseCanvas>().on_LanguageButton_Click(german);
		Assert.Equal("German - Deutsch", Translation.getCurrentLanguageCaption());
		component<LanguageChoiseCanvas>().on_BackToPrevCanvasButton_Click();

		// Setting English first makes the reload prove that German came from the saved profile and
		// not from the current choice.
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

			// A language the game has no translation for.
			Environment.SetEnvironmentVariable("LANG", "sv_SE.UTF-8");
			Translation.setSystemOrEnglishIfFailed();
			Assert.Same(EnglishTranslation.translation, Translation.current);
		}
		finally
		{
			// LANG is process-wide, so it is put back even when an assertion fails.
			Environment.SetEnvironmentVariable("LANG", lang);
		}
	}
}

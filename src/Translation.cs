using UnityEngine;

// The language the screens are shown in, and the list of languages to choose from.
public static class Translation
{
	public static ITranslation current;
	public static ITranslation[] allTranslations;

	// Called first of all by TopLevelLogic. Until a profile restores the player's choice, the
	// screens use the system language, or English.
	public static void initAllTranslations()
	{
		allTranslations = new ITranslation[] {
			EnglishTranslation.translation,
			ChineseTranslation.translation,
			FrenchTranslation.translation,
			GermanTranslation.translation,
			ItalianTranslation.translation,
			JapaneseTranslation.translation,
			KoreanTranslation.translation,
			PortugueseTranslation.translation,
			RussianTranslation.translation
		};
		setSystemOrEnglishIfFailed();
	}

	public static string getLanguageCaption(int index)
	{
		return allTranslations[index].combinedLanguageName();
	}

	public static string getCurrentLanguageCaption()
	{
		return current.combinedLanguageName();
	}

	// The engine names the system language in English (Chinese also as ChineseSimplified or
	// ChineseTraditional), so a language is found by the start of that name.
	public static void setSystemOrEnglishIfFailed()
	{
		string systemLanguageName = Application.systemLanguage.ToString();
		foreach (ITranslation translation in allTranslations)
		{
			if (systemLanguageName.StartsWith(translation.englishLanguageName()))
			{
				current = translation;
				return;
			}
		}
		current = EnglishTranslation.translation;
	}

	// The profile keeps the language by its English name.
	public static void setLanguageOrEnglishIfFailed(string englishLanguageName)
	{
		foreach (ITranslation translation in allTranslations)
		{
			if (translation.englishLanguageName() == englishLanguageName)
			{
				current = translation;
				return;
			}
		}
		current = EnglishTranslation.translation;
	}
}

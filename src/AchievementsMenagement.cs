using UnityEngine;

/// <summary>
/// Reports the level and music achievements that the profile has not marked as submitted.
/// </summary>
public class AchievementsMenagement
{
	const string levelAchievementIdPrefix = "ACHIEVEMENT_LEVEL_";
	const string musicAchievementIdPrefix = "ACHIEVEMENT_MUSIC_";
	const string achievementIdSuffix = "_ID";

	public static void setPossibleNewAchievement ()
	{
		if (!PlayerProfile.loginToCloudSuccessful)
			return;

		reportFirstNotSubmittedLevelAchievement ();
		reportFirstNotSubmittedMusicAchievement ();
	}

	/// <summary>
	/// An achievement is marked submitted only when its report succeeds; then the next one is
	/// reported, until none is left or a report fails.
	/// </summary>
	static void reportFirstNotSubmittedLevelAchievement ()
	{
		int index = PlayerProfile.findFirstNotSubmittedLevelAchievements ();
		if (index < 0)
			return;

		Social.ReportProgress (levelAchievementIdPrefix + (index + 1) + achievementIdSuffix, 100.0, (bool success) => {
			if (!success)
				return;
			PlayerProfile.setSubmittedLevelAchievment (index);
			reportFirstNotSubmittedLevelAchievement ();
		});
	}

	static void reportFirstNotSubmittedMusicAchievement ()
	{
		int index = PlayerProfile.findFirstNotSubmittedMusicAchievements ();
		if (index < 0)
			return;

		Social.ReportProgress (musicAchievementIdPrefix + (index + 1) + achievementIdSuffix, 100.0, (bool success) => {
			if (!success)
				return;
			PlayerProfile.setSubmittedMusicAchievment (index);
			reportFirstNotSubmittedMusicAchievement ();
		});
	}
}

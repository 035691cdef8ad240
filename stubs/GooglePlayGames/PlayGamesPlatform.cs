// Stand-in for the Play Games platform (GooglePlayGames.PlayGamesPlatform and
// GooglePlayGames.BasicApi.PlayGamesClientConfiguration), written from its callers
// SynchronizationCanvas, CloudLoginCanvas, PlayerProfile and AchievementsMenagement. Activate()
// makes it Social.Active; sign-in succeeds at once with a local user; reported leaderboard scores
// (the best per board) and achievement progress are kept and printed; the saved-game client keeps
// slots as files.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		internal bool savedGamesEnabled;

		public class Builder
		{
			bool savedGamesEnabled;

			public Builder EnableSavedGames()
			{
				savedGamesEnabled = true;
				return this;
			}

			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration { savedGamesEnabled = savedGamesEnabled };
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesClientConfiguration configuration = new PlayGamesClientConfiguration();
		static PlayGamesPlatform instance;

		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly ISavedGameClient savedGameClient = new FileSavedGameClient();

		/// <summary>Best score reported to each leaderboard.</summary>
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		/// <summary>Progress (percent) reported for each achievement.</summary>
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void InitializeInstance(PlayGamesClientConfiguration config)
		{
			configuration = config;
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		/// <summary>Null unless the configuration enabled saved games.</summary>
		public ISavedGameClient SavedGame
		{
			get { return configuration.savedGamesEnabled ? savedGameClient : null; }
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			long best;
			if (!scores.TryGetValue(board, out best) || score > best)
				scores[board] = score;
			Debug.Log("Leaderboard " + board + ": " + score + " (best " + scores[board] + ")");
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double kept;
			if (!achievements.TryGetValue(achievementID, out kept) || progress > kept)
				achievements[achievementID] = progress;
			Debug.Log("Achievement " + achievementID + ": " + achievements[achievementID] + "%");
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("Leaderboards:");
			foreach (var pair in scores)
				Debug.Log("  " + pair.Key + ": " + pair.Value);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Achievements:");
			foreach (var pair in achievements)
				Debug.Log("  " + pair.Key + ": " + pair.Value + "%");
		}
	}

	/// <summary>The player on this device (the machine's user); signing in always succeeds.</summary>
	class PlayGamesLocalUser : ILocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Play Games: signed in as " + Environment.UserName);
			callback(true);
		}
	}
}

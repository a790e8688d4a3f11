// Stand-in for the Google Play Games plug-in (sign-in, leaderboard, achievements), a service that
// is not rebuilt here. Sign-in succeeds when an account is set for the device (environment
// variable PLAY_GAMES_ACCOUNT) and fails when none is. Scores and achievements are recorded, one
// printed line each, while signed in, and refused (callback false) when not. With DebugLogEnabled
// it prints its calls.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public readonly List<string> requests = new List<string>();

		public class Builder
		{
			readonly PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();

			public Builder EnableSavedGames() { return Request("saved games"); }
			public Builder RequestEmail() { return Request("email"); }
			public Builder RequestServerAuthCode(bool forceRefresh) { return Request("server auth code" + (forceRefresh ? " (refreshed)" : "")); }
			public Builder RequestIdToken() { return Request("id token"); }
			public PlayGamesClientConfiguration Build() { return config; }

			Builder Request(string what)
			{
				config.requests.Add(what);
				return this;
			}
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance { get; private set; }

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();
		string account;

		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			Instance = new PlayGamesPlatform { config = configuration };
		}

		public static void Activate()
		{
			if (Instance == null) Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			Log("activated, configured with " + string.Join(", ", Instance.config.requests));
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			account = Environment.GetEnvironmentVariable("PLAY_GAMES_ACCOUNT");
			if (string.IsNullOrEmpty(account)) account = null;
			Log(account != null ? "signed in as " + account : "sign-in failed: no account on this device");
			callback(account != null);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Report("score " + score + " on " + board, callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Report("achievement " + achievementID + " at " + progress + "%", callback);
		}

		void Report(string what, Action<bool> callback)
		{
			if (account != null) Debug.Log("Play Games: " + what + " recorded");
			else Log(what + " refused: not signed in");
			callback(account != null);
		}

		static void Log(string message)
		{
			if (DebugLogEnabled) Debug.Log("Play Games: " + message);
		}
	}
}

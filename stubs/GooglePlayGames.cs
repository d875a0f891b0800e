// Plain stand-in for Google Play Games' PlayGamesPlatform, a sign-in service that is not rebuilt:
// sign-in always succeeds for a local stand-in player, scores and progress are kept in memory and
// answered true only while signed in, and the two UIs print what was reported.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		bool signedIn;
		readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		/// <summary>Makes the platform Social.Active.</summary>
		public static void Activate() { Social.Active = instance; }

		public ILocalUser localUser { get { return this; } }
		public void Authenticate(Action<bool> callback) {
			signedIn = true;
			callback(true);
		}
		public void SignOut() { signedIn = false; }

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (signedIn)
				scores[board] = score;
			callback(signedIn);
		}
		public void ReportProgress(string achievementID, double value, Action<bool> callback) {
			if (signedIn)
				progress[achievementID] = value;
			callback(signedIn);
		}
		public void ShowLeaderboardUI() {
			foreach (var s in scores)
				Debug.Log("Leaderboard " + s.Key + ": " + s.Value);
		}
		public void ShowAchievementsUI() {
			foreach (var p in progress)
				Debug.Log("Achievement " + p.Key + ": " + p.Value);
		}
	}
}

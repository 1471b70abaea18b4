// Stand-in for the Unity engine's leaderboard and achievement service (Social) and its local platform.
// Nothing is sent anywhere: the local platform keeps each report, prints it and answers the callback.
using System;
using System.Collections.Generic;

namespace UnityEngine.SocialPlatforms
{
	public class Local
	{
		public Dictionary<string, long> scores = new Dictionary<string, long>();
		public Dictionary<string, double> achievements = new Dictionary<string, double>();

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			Console.WriteLine("Social: score " + score + " reported to " + board);
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			Console.WriteLine("Social: progress " + progress + " reported to " + achievementID);
			callback(true);
		}
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static SocialPlatforms.Local Active = new SocialPlatforms.Local();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}

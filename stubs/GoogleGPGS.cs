// Plain stand-in for the leaderboard plug-in: the sign-in and leaderboard service is not rebuilt,
// each call prints one line with its arguments.
using System;

public class GoogleGPGS {
	static readonly GoogleGPGS instance = new GoogleGPGS();

	public static GoogleGPGS Instance() {
		return instance;
	}

	public void Login() {
		Console.WriteLine("leaderboard: login");
	}

	public void SubmitScore(string leaderboardId, long score) {
		Console.WriteLine("leaderboard: submit " + leaderboardId + " " + score);
	}

	public void ShowLeaderboard(string leaderboardId) {
		Console.WriteLine("leaderboard: show " + leaderboardId);
	}
}

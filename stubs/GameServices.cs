// Stand-in for the game-services plug-in (SA_Singleton, UM_GameServiceManager) that Menu.btnLeader
// calls. There is no sign-in service: it keeps the best score per board and writes the boards on
// standard output.
using System;
using System.Collections.Generic;

public class SA_Singleton<T> where T : new() {
	static T single;
	public static T instance { get { if (single == null) single = new T(); return single; } }
}

public class UM_GameServiceManager : SA_Singleton<UM_GameServiceManager> {
	internal static readonly Dictionary<string, long> boards = new Dictionary<string, long>();

	public void Connect() { Console.WriteLine("Game services: connected"); }

	public void SubmitScore(string leaderboardId, long score) {
		long best;
		if (!boards.TryGetValue(leaderboardId, out best) || score > best) boards[leaderboardId] = score;
		Console.WriteLine("Game services: " + leaderboardId + " submitted " + score);
	}

	public void ShowLeaderBoardsUI() {
		foreach (var board in boards) Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
	}
}

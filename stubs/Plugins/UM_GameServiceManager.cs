// Stand-in for the game services (sign-in, leaderboards): the local player connects a frame after Connect; boards keep their best for this run.
using System;
using System.Collections;
using System.Collections.Generic;

public class UM_GameServiceManager : SA_Singleton<UM_GameServiceManager> {

	public static event Action OnPlayerConnected = delegate {};
	public static event Action OnPlayerDisconnected = delegate {};
	static Dictionary<string, long> boards = new Dictionary<string, long>();

	public void Connect() {
		StartCoroutine(ConnectNextFrame());
	}

	IEnumerator ConnectNextFrame() {
		yield return null;
		Console.WriteLine("Game services: player connected");
		OnPlayerConnected();
	}

	public void Disconnect() {
		Console.WriteLine("Game services: player disconnected");
		OnPlayerDisconnected();
	}

	public void SubmitScore(string leaderboardId, long score) {
		if (!boards.ContainsKey(leaderboardId) || boards[leaderboardId] < score) boards[leaderboardId] = score;
		Console.WriteLine("Game services: " + leaderboardId + " got " + score);
	}

	public void ShowLeaderBoardsUI() {
		Console.WriteLine("Game services: leaderboards");
		foreach (KeyValuePair<string, long> board in boards) Console.WriteLine("  " + board.Key + ": " + board.Value);
	}
}

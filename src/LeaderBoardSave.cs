using UnityEngine;
using System;

[Serializable]
public class LeaderBoardSave : MonoBehaviour {

	public byte size; // столько мест в лидерборде, сколько строк у LeaderBoardLoad

	/// <summary>
	/// Sent by Server.DEAD: the run's score takes the place of the first lower score in
	/// LEADERBOARD0..size-1, the scores below move down one place and the last falls off.
	/// </summary>
	public void SETINBOARD () {
		for (int pos = 0; pos < size; pos++) {
			if (PlayerPrefs.GetInt("LEADERBOARD"+pos) < Server.counJump) {
				for (int i = size - 1; i > pos; i--)
					PlayerPrefs.SetInt("LEADERBOARD"+i, PlayerPrefs.GetInt("LEADERBOARD"+(i-1)));
				PlayerPrefs.SetInt("LEADERBOARD"+pos, Server.counJump);
				return;
			}
		}
	}
}

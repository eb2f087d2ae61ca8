using UnityEngine;
using System;

[Serializable]
public class LederBoard : MonoBehaviour {

	public string leaderboardID;

	/// <summary>
	/// Sent by Server.DEAD: reports the saved best score to the online leaderboard.
	/// </summary>
	public void UpdateLederBoard () {
		Social.ReportScore(PlayerPrefs.GetInt("HIGHTSCORE"), leaderboardID, (bool success) => {});
	}

	public void ShowLederBoard () {
		Social.ShowLeaderboardUI();
	}
}

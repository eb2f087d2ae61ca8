using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public partial class LeaderBoardLoad : MonoBehaviour {
	public byte posScore = 0; // для перебора всех лучших баллов
	public Text[] ScoreListScore; // список лучших очков
	public Animation canvasAnim;
	public AnimationClip OutAnim; // анимка для отпуска

	public void Awake () {
		// Reads saved scores under keys LEADERBOARD0, LEADERBOARD1 and so on, one per text slot;
		// posScore is not reset, so this runs once.
		for (; posScore < ScoreListScore.Length; posScore++) { // выписываем содержимое лидерборда
			// A stored zero or missing key hides the slot instead of showing a score.
			if (PlayerPrefs.GetInt("LEADERBOARD"+posScore) != 0) { // есть чё?
				ScoreListScore[posScore].text = (posScore + 1) + ". " + PlayerPrefs.GetInt("LEADERBOARD"+posScore);
				Color shown = ScoreListScore[posScore].color;
				shown.a = 1;
				ScoreListScore[posScore].color = shown;
			} else { 
				Color hidden = ScoreListScore[posScore].color;
				hidden.a = 0;
				ScoreListScore[posScore].color = hidden;
			}
		}
	}

	public void OPENGAME () {
		canvasAnim.clip = OutAnim; // проигрываем анимку
		canvasAnim.Play();
		StartCoroutine(OFFSETGAMEOPEN()); // ждём пока анимка пфилетает
	}

	public IEnumerator OFFSETGAMEOPEN () { // и откываем сцену
		// Waits half a second so the exit animation can play before the scene changes.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Global"); 
	}
}

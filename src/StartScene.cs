/*
 * Waits 2.7 seconds, sends LOAD, then polls once a second until a check flag is set or about six
 * seconds pass, and loads the saved background scene.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class StartScene : MonoBehaviour {

	//Контроль загрузки
	public static bool IsCheckVERSION = false;
	public static bool IsCheckGPS  = false;
	public static bool Finishanim = false;
	public byte time = 0;
	public string[] scenes;
	// Use this for initialization
	public IEnumerator Start () {
		yield return new WaitForSeconds(2.7f);
		
	SendMessage("LOAD");

		// Either flag ends the wait; with neither set, time runs from 0 to 6.
		while(!IsCheckGPS && !IsCheckVERSION && time <= 5)
		{
			
			time++;
			yield return new WaitForSeconds(1);
			
		}

		Debug.Log("All OK");

		
			// An unset BackGroundSet gives 0, the first scene.
			Application.LoadLevel(scenes[PlayerPrefs.GetInt ("BackGroundSet")]);
		

		
	}

	public void SUCCESS(){
		IsCheckGPS = true;
	}
}

using UnityEngine;
using System;

[Serializable]
public class AudioServer : MonoBehaviour {

	public void Awake () {
		SETAUDIO();
	}

	/// <summary>
	/// Sent by Server.MUTE: SOUND 1 mutes the game's audio, 0 plays it.
	/// </summary>
	public void SETAUDIO () {
		gameObject.GetComponent<AudioSource>().mute = PlayerPrefs.GetInt("SOUND") == 1;
	}
}

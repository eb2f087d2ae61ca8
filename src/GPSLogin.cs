using UnityEngine;
using System;

[Serializable]
public class GPSLogin : MonoBehaviour {

	/// <summary>
	/// Sent by StartScene: signs the player in to the game service and answers SUCCESS to
	/// StartScene when that works.
	/// </summary>
	public void LOAD () {
		Social.localUser.Authenticate((bool success) => {
			if (success)
				SendMessage("SUCCESS");
		});
	}
}

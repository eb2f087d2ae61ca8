using UnityEngine;
using System;

[Serializable]
public class CubeDown : MonoBehaviour {

	/// <summary>
	/// Sent by Server.CUBEDOWN when the cube lands: plays the landing animation.
	/// </summary>
	public void DOWNCUBE () {
		gameObject.GetComponent<Animation>().Play();
	}
}

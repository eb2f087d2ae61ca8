using UnityEngine;
using System;

[Serializable]
public class FloorServer : MonoBehaviour {

	public bool small; // маленькая плитка или большая
	public Transform floorChild; // верх плитки, по которому едет куб

	/// <summary>
	/// Sent by Server.SEARCHFLOOR to the tile the cube jumps back to: tells Server what kind of tile
	/// it is and where it lies, then lets the cube check the jump.
	/// </summary>
	public void CheckFloor () {
		Server.floorSmall = small;
		Server.floorBig = !small;
		Server.floorPos = transform;
		Server.floorChild = floorChild;
		GameObject.FindWithTag("Player").SendMessage("CheckFloorFinal");
	}
}

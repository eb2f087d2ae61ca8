/*
 * Moves the floor along its local z at Server.speed times speed, and destroys this object once the
 * floor passes world z 0.
 */
using UnityEngine;
using System;
[Serializable]
public class translate : MonoBehaviour {

	public Transform floor;
	

	public float speed ;
	public translate(){
		speed = 1;

	}
	public void Update(){
		floor.Translate (new Vector3 (0, 0, Server.speed) * speed * Time.deltaTime);
	}


	public void FixedUpdate () {
		if (!(floor.transform.position.z <= 0))
			Destroy(this.gameObject);
	}
}

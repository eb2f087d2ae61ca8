/*
 * Spins a coin and collects it when the player overlaps it, adding to Server.money and sending UP
 * to textMoney. Start runs the particles at 50 times speed for the first 0.1 seconds, and Update
 * keeps textMoney facing the camera.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class MoneyServer : MonoBehaviour { 
	public Transform money;
	public ParticleSystem particalMoney;
	public Transform cube;
	public GameObject textMoney;
	public bool monSet;
	public Transform cam;

	public IEnumerator Start () { 
		cube = GameObject.FindWithTag("Player").transform;
		cam = GameObject.FindWithTag("MainCamera").transform;
		particalMoney.playbackSpeed = 50;
		yield return new WaitForSeconds(0.1f);
		particalMoney.playbackSpeed = 1;
	}

	public void Update () {
		textMoney.transform.LookAt(cam);

		if (money && !monSet){
			if (this.transform.position.z > cube.position.z - 0.53f && 
				this.transform.position.z < cube.position.z + 0.53f && 
				cube.position.y > 0 && cube.position.y < 0.9f){
				// monSet stops the coin counting a second time in frames before Destroy takes
				// effect.
				monSet = true;
				Server.money ++;
				Destroy(money.gameObject);
				textMoney.SendMessage("UP");
			}

			Vector3 angles = money.eulerAngles;
			angles.y += 0.4f;
			money.eulerAngles = angles;
		}
	}

}

/*
 * Detects the swinging axe hitting the player and plays a glow flash before reporting death.
 * Update tests for the hit, and PAUSES then freezes time, sets count to 1 and swaps in
 * GlowMaterial. Later Updates pulse the material's red emission, restore the time scale and send
 * DEAD to the Player-tagged object found in Start.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class Axe : MonoBehaviour { 
	public Transform axeTr;
	public Transform cube;
	public bool deadUpd;
	public Material DefaultMaterial;
	public Material GlowMaterial;
	public MeshRenderer AxeRenderer; 
	public byte count = 0; // что проигрывать в апдате

	public void Start () { 
		cube = GameObject.FindWithTag("Player").transform;
	}

	public void Update () {

		// A hit needs the axe within 24 degrees of upright, the player within 0.22 of it along z
		// and the player above -0.18 in y. The 336 test covers angles just below zero, because
		// eulerAngles wraps to 0–360. deadUpd keeps the hit from triggering again.
		if ((axeTr.eulerAngles.z < 24 || axeTr.eulerAngles.z > 336) && 
        	!deadUpd && cube.position.z + 0.22f > axeTr.position.z && 
        	cube.position.z - 0.22f < axeTr.position.z && cube.position.y > -0.18f) { 
			deadUpd = true;
			Server.tapToStart = false;
			Server.moved = false;
			StartCoroutine(PAUSES());
		}

		// count runs 1 to 4: brighten, dim, brighten, dim; reaching 5 ends the flash. This runs
		// while timeScale is 0, so each step is per frame, not per time.
		if (count > 0) { // если просыпаемся
			if (count == 1 || count == 3) { // белим
				GlowMaterial.SetColor("_EmissionColor", new Color(
							Mathf.Lerp(GlowMaterial.GetColor("_EmissionColor").r, 1, 0.1f),
							GlowMaterial.GetColor("_EmissionColor").g,
							GlowMaterial.GetColor("_EmissionColor").b));
				// Lerp closes 10% of the gap each frame, so from 0.35 red goes to 0.415, then
				// 0.4735, and passes 0.95 after about 25 frames.
				if (GlowMaterial.GetColor("_EmissionColor").r > 0.95f)
					count ++;
			} if (count == 2 || count == 4) { // затемняем
				GlowMaterial.SetColor("_EmissionColor", new Color(
							Mathf.Lerp(GlowMaterial.GetColor("_EmissionColor").r, 0.35f, 0.1f),
							GlowMaterial.GetColor("_EmissionColor").g,
							GlowMaterial.GetColor("_EmissionColor").b));
				if (GlowMaterial.GetColor("_EmissionColor").r < 0.4f)
					count ++;
			} if (count == 5) { // наконец покончили
				count = 0;
				Time.timeScale = 1;
				GlowMaterial.SetColor("_EmissionColor", new Color(
							0.35f,
							GlowMaterial.GetColor("_EmissionColor").g,
							GlowMaterial.GetColor("_EmissionColor").b));
				cube.gameObject.SendMessage("DEAD");
			}
		}
	}

	public IEnumerator PAUSES() {
    	yield return new WaitForSeconds(0.1f);
    	Time.timeScale = 0;
    	count = 1;
    	AxeRenderer.material = GlowMaterial;
	}
}

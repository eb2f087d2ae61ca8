/*
 * Scrolls the sky transform a little each frame and snaps it back to startPos once it reaches
 * endPos, looping forever.
 */
using UnityEngine;
using System;

[Serializable]
public class SkyScroller : MonoBehaviour {


	public Transform SkyTransform;


	public float Speed;
	public float startPos;
	public float endPos;
	public SkyScroller(){
		Speed = 1f;
	}

	public void Update () {
		// The wrap tests world z while Translate moves along local x, so the loop closes only if
		// rotation turns local x into rising world z.
		if(SkyTransform.position.z >= endPos)
		{
				Vector3 newPos = SkyTransform.position; newPos.z = startPos; SkyTransform.position = newPos;
		}
		else
            SkyTransform.Translate(new Vector3(1, 0, 0) * Speed * Time.deltaTime);


	}
}

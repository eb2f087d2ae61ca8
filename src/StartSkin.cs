/*
 * Gives the cube a random skin on start: one index picks its mesh, material and y angle from three
 * parallel arrays.
 */
using UnityEngine;
using System;

[Serializable]
public class StartSkin : MonoBehaviour {
	
	public Mesh[] skinsArr;
	public Material[] skinsMatArr;
	public int[] AngleArr;
	public MeshFilter cubeSkin;
	public MeshRenderer cubeSkinMat;
	public Transform cubeTr;
	
	
	// Use this for initialization
	public void Awake () {
	// The integer Range excludes its maximum, so skin always indexes skinsArr.
	int skin = UnityEngine.Random.Range(0,skinsArr.Length);

	cubeSkin.mesh = skinsArr[skin];
	cubeSkinMat.material = skinsMatArr[skin];
		Vector3 localEulerAngles = cubeTr.eulerAngles;
		localEulerAngles.y = AngleArr[skin];
		cubeTr.eulerAngles = localEulerAngles;
	}

}

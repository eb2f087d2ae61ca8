/*
 * START switches every object in skyArr on, and STOP switches every one off, so the sky can be
 * shown or hidden as one.
 */
using UnityEngine;
using System;
[Serializable]
public class skyMenager : MonoBehaviour {
    public GameObject[] skyArr;

    public void START () 
    {
        foreach(GameObject sky in skyArr)
        {
            sky.SetActive(true);
        }
	}

    public void STOP()
    {
        foreach (GameObject sky in skyArr)
        {
            sky.SetActive(false);
        }
    }
}

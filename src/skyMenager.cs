using UnityEngine;
using System;
[Serializable]
public class skyMenager : MonoBehaviour {
    public GameObject[] skyArr;

    /// <summary>
    /// Turns every listed sky object on; STOP turns them all off.
    /// </summary>
    public void START () 
    {
        foreach(GameObject ua in skyArr)
        {
            ua.SetActive(true);
        }
	}

    public void STOP()
    {
        foreach (GameObject ua in skyArr)
        {
            ua.SetActive(false);
        }
    }
}

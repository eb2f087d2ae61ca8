using UnityEngine;
using System.Collections;
using System;
using System.Linq;

[Serializable]
public class XMLVERSOIN : MonoBehaviour {

	public string versionGame;
	public byte [] VersionBytes;
	public byte [] VersionGameBytes;

	
	public IEnumerator Start () {
		StartScene.IsCheckVERSION = false;
		
		WWW www = new WWW("http://updates.example/game_version.xml");
		
		yield return www;
		
		var downloaded = www.bytes;
		// A failed download gives no bytes: the check is left undone, and UPDATE as it was.
		if (downloaded.Length == 0)
		yield break;
		
		//Borramos los primeros 2 Bytes (Caracteres especiales)
		VersionBytes = new byte[Math.Max(downloaded.Length - 2, 0)];
		// The first two downloaded bytes are skipped; a response under two bytes leaves the array
		// empty.
		for(int i = 0; i < downloaded.Length; i++)
		if(i < downloaded.Length - 2)
		VersionBytes[i] = downloaded[i+2];
		
		
		//Metemos el texto en el otro archivo.
		VersionGameBytes = System.Text.Encoding.Unicode.GetBytes(versionGame);
		
		//Comparamos los archivos.
		if(!VersionBytes.SequenceEqual(VersionGameBytes))
		PlayerPrefs.SetInt("UPDATE",1);
		else
		PlayerPrefs.SetInt("UPDATE",0);
		
		//Block para Debugear.
		Debug.Log("Version success!");
		// UPDATE is 0 only if the rest matches versionGame as UTF-16 little-endian bytes.
		StartScene.IsCheckVERSION = true;
	}


}

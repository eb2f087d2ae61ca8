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
		
		var b0 = www.bytes;
		// A failed download gives no bytes: the check is left undone, and UPDATE as it was.
		if (b0.Length == 0)
		yield break;
		
		//Borramos los primeros 2 Bytes (Caracteres especiales)
		VersionBytes = new byte[Math.Max(b0.Length - 2, 0)];
		// The first two downloaded bytes are skipped; a response under two bytes leaves the array
		// empty.
		for(int i = 0; i < b0.Length; i++)
		if(i < b0.Length - 2)
		VersionBytes[i] = b0[i+2];
		
		
		//Texto para poder meterlo en un archivo byte[]
		var text = versionGame;
		
		//Metemos el texto en el otro archivo.
		VersionGameBytes = System.Text.Encoding.Unicode.GetBytes(text);
		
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

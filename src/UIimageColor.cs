/*
 * Copies color onto the Image every frame, so animating color recolors it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
[Serializable]
public class UIimageColor : MonoBehaviour {

	//Для Юнити
	public Color color = new Color();

	public Image textUI;

	public void Update () {
		textUI.color = color;
	}
}

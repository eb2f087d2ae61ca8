/*
 * Copies color onto the Text every frame, so animating color recolors it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
[Serializable]
public class UItextColor : MonoBehaviour {

	//Для Юнити
	public Color color = new Color();

	public Text textUI;

	public void Update () {
		textUI.color = color;
	}
}

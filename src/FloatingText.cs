/*
 * Raises a text mesh toward y 3.4 while fading it, one step per 0.01-second wait, and destroys
 * parent once the text passes 3.2.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public partial class FloatingText : MonoBehaviour {
	public Transform textPos;
	public TextMesh textMesh;
	public GameObject parent;

	public IEnumerator UP() {
		Color color = textMesh.color;
		color.a = 1;
		textMesh.color = color;
		while (textPos.position.y < 3.4f) {
			color = textMesh.color;
			color.a = (2.8f - textPos.position.y)/2.8f;
			textMesh.color = color;
			Vector3 position = textPos.position;
			// Each step is a fiftieth of the gap to 3.4, for example 0.028 from y 2.0, so the rise
			// slows near the top.
			position.y += (3.4f - textPos.position.y)/50;
			textPos.position = position;
			if (textPos.position.y > 3.2f)
				Destroy(parent);
			yield return new WaitForSeconds(0.01f);
		}
	}

}

/*
 * Fades the attached GUI texture in from transparent, adding 0.005 alpha per rendered frame, so it
 * takes about 200 frames to reach opaque.
 */
using UnityEngine;

[System.Serializable]
public class DeadScreen : MonoBehaviour {

	public void Start ()
	{
		Color col = guiTexture.color;					//Обнуление прозрачности
		col.a = 0;
		guiTexture.color = col;

	}

	public void Update () {

		float alpha = guiTexture.color.a + 0.005f;
		Color col = guiTexture.color;
		col.a = alpha;
		guiTexture.color = col;									//Изменение прозрачности
	}
}

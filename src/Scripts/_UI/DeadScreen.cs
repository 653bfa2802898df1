using UnityEngine;

[System.Serializable]
public class DeadScreen : MonoBehaviour {

	public void Start ()
	{
		float i = 0;									//Обнуление
		Color col = guiTexture.color;					//прозрачности
		col.a = i;
		guiTexture.color = col;

	}

	public void Update () {

		float color = guiTexture.color.a + 0.005f;
		Color col = guiTexture.color;
		col.a = color;
		guiTexture.color = col;									//Изменение прозрачности
	}
}

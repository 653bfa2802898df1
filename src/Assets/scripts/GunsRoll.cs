/*
 * Spins the object about its up axis at 150 degrees per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class GunsRoll : MonoBehaviour {

	public void Start ()
	{
			
	}

	public void Update ()
	{
		transform.Rotate(Vector3.up * Time.deltaTime * 150);				//Вращение оружия
	}
}

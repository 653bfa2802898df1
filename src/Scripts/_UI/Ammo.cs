/*
 * Shows the current gun ammo count from GlobalVar as text, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class Ammo : MonoBehaviour {

	public void Start ()
	{
	
	}

	public void Update () {
	
		guiText.text = "" + GlobalVar.gunAmmo;
	}
}

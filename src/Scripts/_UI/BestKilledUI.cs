/*
 * Shows the best kill count from GlobalVar as text, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class BestKilledUI : MonoBehaviour {

	public void Start ()
	{
		
	}
	
	public void Update () {
		
		guiText.text = "" + GlobalVar.BestKilled;
	}
}

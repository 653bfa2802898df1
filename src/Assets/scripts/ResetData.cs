/*
 * On click, erases all saved PlayerPrefs and returns in-memory progress to a new game: no money,
 * every level at 0, and only gun 1 owned and equipped.
 */
using UnityEngine;

[System.Serializable]
public class ResetData : MonoBehaviour {

	public void Start ()
	{
		
	}
		
	public void OnMouseDown () {
		PlayerPrefs.DeleteAll();

		GlobalVar.money = 0;
		GlobalVar.BestKilled = 0;

		GlobalVar.healthLevel = 0;
		GlobalVar.restoreLevel = 0;
		GlobalVar.armorLevel = 0;
		
		GlobalVar.gun1Level = 0;
		GlobalVar.gun2Level = 0;
		GlobalVar.gun3Level = 0;
		GlobalVar.gun4Level = 0;
		GlobalVar.gun5Level = 0;
		
		GlobalVar.gunBought01 = true;
		GlobalVar.gunBought02 = false;
		GlobalVar.gunBought03 = false;
		GlobalVar.gunBought04 = false;
		GlobalVar.gunBought05 = false;


		GlobalVar.gunNumber = 1;
	}
}

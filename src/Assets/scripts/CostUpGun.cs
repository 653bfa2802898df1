/*
 * Computes the price of the next upgrade for the gun selected in the store, and shows it on a
 * label when that gun is owned. Update reads the gun's base price, level and ownership from
 * GlobalVar and derives the price. LateUpdate then writes it to the matching gunNUpCost field,
 * which UpGun charges on click.
 */
using UnityEngine;

[System.Serializable]
public class CostUpGun : MonoBehaviour {

	public int thisnumber;							//Номер, те же что и в CharacterController

	public int cost;								//Стоимость следующего уровня апгрейда
	public int level;								//Уровень оружия
	public float k;									//Множитель стоимости улучшения

	public int mainCost;							//Основная стоимость оружия
	public bool bought;								//Куплено или нет
	
	/// <summary>
	/// A copy of gun 1's ownership, refreshed each Update; nothing else in this class reads it.
	/// </summary>
	public bool gunBought01;

	public void Start ()
	{
		guiText.material.color = Color.yellow;
	}

	public void Update () {

		gunBought01 = GlobalVar.gunBought01;

		if (GlobalVar.gunStoreNumber == 1)							//Обработка нажатого оружия
		{
			thisnumber = 1;
			mainCost = GlobalVar.costGun1;
			level = GlobalVar.gun1Level;
			bought = GlobalVar.gunBought01;

		}
		else if (GlobalVar.gunStoreNumber == 2)
		{
			thisnumber = 2;
			mainCost = GlobalVar.costGun2;
			level = GlobalVar.gun2Level;
			bought = GlobalVar.gunBought02;
		}
		else if (GlobalVar.gunStoreNumber == 3)
		{
			thisnumber = 3;
			mainCost = GlobalVar.costGun3;
			level = GlobalVar.gun3Level;
			bought = GlobalVar.gunBought03;
		}
		else if (GlobalVar.gunStoreNumber == 4)
		{
			thisnumber = 4;
			mainCost = GlobalVar.costGun4;
			level = GlobalVar.gun4Level;
			bought = GlobalVar.gunBought04;
		}
		else if (GlobalVar.gunStoreNumber == 5)
		{
			thisnumber = 5;
			mainCost = GlobalVar.costGun5;
			level = GlobalVar.gun5Level;
			bought = GlobalVar.gunBought05;
		}

		// The multiplier grows by 0.4 per level. At level 5 no branch matches, so k keeps its
		// previous value while the label shows the max text.
		if (level == 0)			k = 0.4f; 										//Множитель стоимости улучшения
		else if (level == 1)	k = 0.8f; 
		else if (level == 2)	k = 1.2f; 
		else if (level == 3)	k = 1.6f; 
		else if (level == 4)	k = 2f; 
		
		
		// Gun 1 prices its upgrades from a fixed base of 2000 rather than its own cost. The
		// product is truncated: a base of 3000 at level 2 gives 3000 × 1.2 = 3600.
		if (thisnumber > 1 && thisnumber < 6)		cost = (int)(mainCost * k);
		else if (thisnumber == 1)					cost = (int)(2000 * k);

		if (bought)
		{
			if (level < 5)				guiText.text = "" + cost + "$";
			else if (level == 5)		guiText.text = "Max level";
		}
		else							guiText.text = "";
	}



	public void LateUpdate ()
	{

		if (GlobalVar.gunStoreNumber == 1)							//Обработка нажатого оружия
			GlobalVar.gun1UpCost = cost;							//(передача стоимости магазину)
		
		else if (GlobalVar.gunStoreNumber == 2)
			GlobalVar.gun2UpCost = cost;
		
		else if (GlobalVar.gunStoreNumber == 3)
			GlobalVar.gun3UpCost = cost;
		
		else if (GlobalVar.gunStoreNumber == 4)
			GlobalVar.gun4UpCost = cost;
		
		else if (GlobalVar.gunStoreNumber == 5)
			GlobalVar.gun5UpCost = cost;
		
	}

}

/*
 * Drives one shop button that buys or equips the gun selected in the store. FixedUpdate copies
 * that gun's price and flags from GlobalVar, recomputes whether it is affordable, owned and
 * equipped, and picks the button texture. OnMouseUp spends money or sets the equipped gun, then
 * writes the flags back to GlobalVar and PlayerPrefs. OnMouseUp acts on the flags from the last
 * FixedUpdate, so a click that buys does not also equip; a second click after the next FixedUpdate
 * does that.
 */
using UnityEngine;

[System.Serializable]
public class BuyGun : MonoBehaviour {

	/// <summary>
	/// Gun slot 1 to 5 that the button currently acts for. It is overwritten from
	/// GlobalVar.gunStoreNumber each FixedUpdate, so the inspector value matters only until then.
	/// </summary>
	public int thisnumber = 1;					//Номер, те же что и в CharacterController
	
	public int cost;							//Стоимость апгрейда нажатой кнопки
	
	public bool canBuy;							//Можно купить или нет
	public bool bought;							//Куплено или нет
	public bool canEquip;						//Можно экипировать или нет
	public bool equiped;						//Экипировано или нет

	public Texture2D BuyGreen;
	public Texture2D BuyGrey;
	public Texture2D EquipGreen;
	public Texture2D EquipGrey;
	public Texture2D Equiped2D;

	
	public void Start ()
	{

	}

	public void FixedUpdate () 
	{

		// A store number outside 1 to 5 matches no branch, so the fields keep whatever the
		// previous gun left in them.
		if (GlobalVar.gunStoreNumber == 1)				//Покупаемое оружие, обработка нажатия
		{
			thisnumber = 1;
			
			cost = GlobalVar.costGun1;
			bought = GlobalVar.gunBought01;
			canEquip = GlobalVar.gunCanEquip01;
			equiped = GlobalVar.gunEquiped01;
		}
		else if (GlobalVar.gunStoreNumber == 2)
		{
			thisnumber = 2;
			
			cost = GlobalVar.costGun2;
			bought = GlobalVar.gunBought02;
			canEquip = GlobalVar.gunCanEquip02;
			equiped = GlobalVar.gunEquiped02;
		}
		else if (GlobalVar.gunStoreNumber == 3)
		{
			thisnumber = 3;
			
			cost = GlobalVar.costGun3;
			bought = GlobalVar.gunBought03;
			canEquip = GlobalVar.gunCanEquip03;
			equiped = GlobalVar.gunEquiped03;
		}
		else if (GlobalVar.gunStoreNumber == 4)
		{
			thisnumber = 4;
			
			cost = GlobalVar.costGun4;
			bought = GlobalVar.gunBought04;
			canEquip = GlobalVar.gunCanEquip04;
			equiped = GlobalVar.gunEquiped04;
		}
		else if (GlobalVar.gunStoreNumber == 5)
		{
			thisnumber = 5;
			
			cost = GlobalVar.costGun5;
			bought = GlobalVar.gunBought05;
			canEquip = GlobalVar.gunCanEquip05;
			equiped = GlobalVar.gunEquiped05;
		}


			// Affordability is a plain comparison: with money 1500 and cost 2000, canBuy is false;
			// at exactly 2000 it is true.
			if (GlobalVar.money < cost)															canBuy = false;
			else																				canBuy = true;
		
			// The copied canEquip and equiped flags are replaced here. A gun may be equipped once
			// owned, and it counts as equipped only when its number matches GlobalVar.gunNumber.
			if (bought)																			canEquip = true;
			else																				canEquip = false;
		
			if (GlobalVar.gunNumber == thisnumber)												equiped = true;
			else 																				equiped = false;
		
		
		// An unowned gun shows Buy grey or green by affordability, and an owned but unequipped gun
		// shows Equip. The check below then replaces any of these with Equiped2D.
		if (!canBuy && !bought) 																guiTexture.texture = BuyGrey;			//"Buy" cannot
			else if (canBuy && !bought)														guiTexture.texture = BuyGreen;			//"Buy" can
			else if ( bought && !equiped )
				{
			if (!canEquip)																			guiTexture.texture = EquipGrey;			//"Equip" cannot
					else if (canEquip)													guiTexture.texture = EquipGreen;		//"Equip" can
			}

		if (equiped)																			guiTexture.texture = Equiped2D;			//"Equiped"
	}
	
	public void LateUpdate ()
	{

	}

	public void OnMouseUp ( )
	{
		if (canBuy && !bought)										//Покупка оружия
		{
			bought = true;
			// The deduction is saved to PlayerPrefs at once. The bought flag reaches PlayerPrefs
			// only through the per-gun branch below.
			GlobalVar.money -= cost;
			PlayerPrefs.SetInt("money", GlobalVar.money);
		}


		// canEquip still holds its value from before the click, so right after a purchase in this
		// same call this branch is skipped.
		if (canEquip && !equiped)									//Экипировка оружия
		{
			GlobalVar.gunNumber = thisnumber;
			PlayerPrefs.SetInt("gunNumber", thisnumber);
		}

			if (thisnumber == 1)
			{
				GlobalVar.gunBought01 = bought;

				GlobalVar.gunCanEquip01 = canEquip;
				GlobalVar.gunEquiped01 = equiped;

				// Ownership is stored as 1 or 0 under a per-gun key, since PlayerPrefs has no
				// boolean type.
				if (bought)			PlayerPrefs.SetInt("gunBought01Boolean", 1);					//Запись купленного оружия
				else				PlayerPrefs.SetInt("gunBought01Boolean", 0);
			}
			else if (thisnumber == 2)
			{
				GlobalVar.gunBought02 = bought;
				
				GlobalVar.gunCanEquip02 = canEquip;
				GlobalVar.gunEquiped02 = equiped;

				if (bought)			PlayerPrefs.SetInt("gunBought02Boolean", 1);					//Запись купленного оружия
				else				PlayerPrefs.SetInt("gunBought02Boolean", 0);
			}
			else if (thisnumber == 3)
			{
				GlobalVar.gunBought03 = bought;
				
				GlobalVar.gunCanEquip03 = canEquip;
				GlobalVar.gunEquiped03 = equiped;

				if (bought)			PlayerPrefs.SetInt("gunBought03Boolean", 1);					//Запись купленного оружия
				else				PlayerPrefs.SetInt("gunBought03Boolean", 0);
			}
			else if (thisnumber == 4)
			{
				GlobalVar.gunBought04 = bought;
				
				GlobalVar.gunCanEquip04 = canEquip;
				GlobalVar.gunEquiped04 = equiped;

				if (bought)			PlayerPrefs.SetInt("gunBought04Boolean", 1);					//Запись купленного оружия
				else				PlayerPrefs.SetInt("gunBought04Boolean", 0);
			}
			else if (thisnumber == 5)
			{
				GlobalVar.gunBought05 = bought;
				
				GlobalVar.gunCanEquip05 = canEquip;
				GlobalVar.gunEquiped05 = equiped;

				if (bought)			PlayerPrefs.SetInt("gunBought05Boolean", 1);					//Запись купленного оружия
				else				PlayerPrefs.SetInt("gunBought05Boolean", 0);
			}
		
		// Flushes the money, equipped gun and ownership keys to disk together.
		PlayerPrefs.Save();
	}

}

/*
 * Restores saved progress from PlayerPrefs into the shared GlobalVar state once at scene start,
 * then copies that state back into public fields every frame. Money, upgrade levels, purchase
 * flags, the equipped gun and the best kill count are all covered. The copy-back fields are only
 * mirrors for viewing in the Inspector, so writing to them changes nothing. Other scripts, such as
 * the star displays and the gun selector, read GlobalVar and need Start here to have run first to
 * see saved values.
 */
using UnityEngine;

[System.Serializable]
public class LoadData : MonoBehaviour {

	public int money;						//Деньги

	public int healthLevel;					//Уровень здоровья
	public int restoreLevel;				//Скорость восстановления здоровья
	public int armorLevel;					//Уровень брони
	public int gun1Level;					//Уровень оружия 1
	public int gun2Level;					//Уровень оружия 2
	public int gun3Level;					//Уровень оружия 3
	public int gun4Level;					//Уровень оружия 4
	public int gun5Level;					//Уровень оружия 5

	public bool bought01;					//Куплено на этой сцене или нет 01
	public bool bought02;					//Куплено на этой сцене или нет 02
	public bool bought03;					//Куплено на этой сцене или нет 03
	public bool bought04;					//Куплено на этой сцене или нет 04
	public bool bought05;					//Куплено на этой сцене или нет 05

	public int gunNumber;					//Номер экипированного оружия

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so on a first launch every level, the money
	/// and the best kill count start at zero.
	/// </summary>
	public void Start ()
	{
		GlobalVar.healthLevel = PlayerPrefs.GetInt("healthLevel");
		GlobalVar.restoreLevel = PlayerPrefs.GetInt("restoreLevel");
		GlobalVar.armorLevel = PlayerPrefs.GetInt("armorLevel");
		
		GlobalVar.gun1Level = PlayerPrefs.GetInt("gun1Level");
		GlobalVar.gun2Level = PlayerPrefs.GetInt("gun2Level");
		GlobalVar.gun3Level = PlayerPrefs.GetInt("gun3Level");
		GlobalVar.gun4Level = PlayerPrefs.GetInt("gun4Level");
		GlobalVar.gun5Level = PlayerPrefs.GetInt("gun5Level");

		// Flags are stored as ints; only 0 or 1 change the GlobalVar flag, and any other stored
		// value leaves it as it was.
		if (PlayerPrefs.GetInt("gunBought02Boolean") == 0)		GlobalVar.gunBought02 = false;
		else if (PlayerPrefs.GetInt("gunBought02Boolean") == 1)	GlobalVar.gunBought02 = true;

		if (PlayerPrefs.GetInt("gunBought03Boolean") == 0)		GlobalVar.gunBought03 = false;
		else if (PlayerPrefs.GetInt("gunBought03Boolean") == 1)	GlobalVar.gunBought03 = true;

		if (PlayerPrefs.GetInt("gunBought04Boolean") == 0)		GlobalVar.gunBought04 = false;
		else if (PlayerPrefs.GetInt("gunBought04Boolean") == 1)	GlobalVar.gunBought04 = true;

		if (PlayerPrefs.GetInt("gunBought05Boolean") == 0)		GlobalVar.gunBought05 = false;
		else if (PlayerPrefs.GetInt("gunBought05Boolean") == 1)	GlobalVar.gunBought05 = true;

		GlobalVar.gunStoreNumber = PlayerPrefs.GetInt("gunStoreNumber");
		// A stored 0, which includes a missing key, is read as gun 1, so the equipped gun is never
		// 0. For example, a stored 3 stays 3.
		if (PlayerPrefs.GetInt("gunNumber") == 0)		GlobalVar.gunNumber = 1;
		else GlobalVar.gunNumber = PlayerPrefs.GetInt("gunNumber");


		GlobalVar.money = PlayerPrefs.GetInt("money");
		GlobalVar.BestKilled = PlayerPrefs.GetInt("BestKilled");
	}
	
	/// <summary>
	/// Mirrors GlobalVar into the public fields each frame, so the Inspector shows any change made
	/// by other scripts.
	/// </summary>
	public void Update () {

		money = GlobalVar.money;

		healthLevel = GlobalVar.healthLevel;
		restoreLevel = GlobalVar.restoreLevel;
		armorLevel = GlobalVar.armorLevel;
		
		gun1Level = GlobalVar.gun1Level;
		gun2Level = GlobalVar.gun2Level;
		gun3Level = GlobalVar.gun3Level;
		gun4Level = GlobalVar.gun4Level;
		gun5Level = GlobalVar.gun5Level;

		bought01 = GlobalVar.gunBought01;
		bought02 = GlobalVar.gunBought02;
		bought03 = GlobalVar.gunBought03;
		bought04 = GlobalVar.gunBought04;
		bought05 = GlobalVar.gunBought05;

		gunNumber = GlobalVar.gunNumber;

	}
}

/*
 * Each FixedUpdate, shows the purchase price of the gun selected in the store, or nothing once
 * that gun is owned. It also writes the selected gun's display name into the linked gunName label.
 */
using UnityEngine;

[System.Serializable]
public class CostGuns : MonoBehaviour {

	public int cost;						//Стоимость покупки
	public bool bought;						//Куплено или нет

	public GUIText gunName;					//Имя выбранного оружия

	public void Start ()
	{
		guiText.material.color = Color.yellow;
	}

	public void FixedUpdate ()
	{
		if (GlobalVar.gunStoreNumber == 1)						//Обработка нажатого в магазине
		{
			cost = GlobalVar.costGun1;
			bought = GlobalVar.gunBought01;

			gunName.text = "Beats_1911";
		}
		else if (GlobalVar.gunStoreNumber == 2)
		{
			cost = GlobalVar.costGun2;
			bought = GlobalVar.gunBought02;

			gunName.text = "Colt_45";
		}
		else if (GlobalVar.gunStoreNumber == 3)
		{
			cost = GlobalVar.costGun3;
			bought = GlobalVar.gunBought03;

			gunName.text = "AK_47";

		}
		else if (GlobalVar.gunStoreNumber == 4)
		{
			cost = GlobalVar.costGun4;
			bought = GlobalVar.gunBought04;

			gunName.text = "Shootgun";
		}
		else if (GlobalVar.gunStoreNumber == 5)
		{
			cost = GlobalVar.costGun5;
			bought = GlobalVar.gunBought05;

			gunName.text = "Bazoka";
		}

		// An unowned gun priced 1500 shows "1500$".
		if (bought)				guiText.text = "";
		else					guiText.text = cost + "$";

	}

}

/*
 * Shows one star of the level rating for the gun currently selected in the store. The object's
 * name sets the star's number, and the level is read from GlobalVar according to gunStoreNumber at
 * the fixed physics rate.
 */
using UnityEngine;

[System.Serializable]
public class StarGun : MonoBehaviour {

	public int level;					//Уровень оружия из GlobalVar		
	public int thisnumber;				//Уровень данной звезды

	public Texture2D yellowStar;
	public Texture2D blackStar;

	public void Start ()
	{
		string Lv = this.name;
		if (Lv == "Lv1")				thisnumber = 1;
		else if (Lv == "Lv2")			thisnumber = 2;			//Присваивание номера звезды
		else if (Lv == "Lv3")			thisnumber = 3;
		else if (Lv == "Lv4")			thisnumber = 4;
		else if (Lv == "Lv5")			thisnumber = 5;
	}

	public void FixedUpdate ()
	{	

		int ClickedGun = GlobalVar.gunStoreNumber;							
		// If the store index is outside 1 to 5, no branch runs and level keeps the value from the
		// previous step.
		if (ClickedGun == 1)												//Обработка нажатого 
			level = GlobalVar.gun1Level;									//(подгрузка текущего уровня)

		else if (ClickedGun == 2)
			level = GlobalVar.gun2Level;

		else if (ClickedGun == 3)
			level = GlobalVar.gun3Level;
		
		else if (ClickedGun == 4)
			level = GlobalVar.gun4Level;
		
		else if (ClickedGun == 5)
			level = GlobalVar.gun5Level;

			// Same rule as the character stars: lit when the gun level is at least this star's
			// number.
			if (level >= thisnumber)		guiTexture.texture = yellowStar;
			else							guiTexture.texture = blackStar;
	}
}

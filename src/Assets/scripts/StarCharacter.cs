/*
 * Shows one star of a five-star rating for armor, health or restore speed. The object's name
 * ("Lv1" to "Lv5") fixes which star this is, and its tag picks which GlobalVar level is compared.
 */
using UnityEngine;

[System.Serializable]
public class StarCharacter : MonoBehaviour {

	public int level;					//Уровень персонажа из GlobalVar
	public int thisnumber;				//Уровень данной звезды
	public string _tag;
	
	public Texture2D yellowStar;
	public Texture2D blackStar;

	public void Start () {
	
		string Lv = this.name;							
		if (Lv == "Lv1")				thisnumber = 1;
		else if (Lv == "Lv2")			thisnumber = 2;			//Присваивание номера звезды
		else if (Lv == "Lv3")			thisnumber = 3;
		else if (Lv == "Lv4")			thisnumber = 4;
		else if (Lv == "Lv5")			thisnumber = 5;
	}

	public void Update () {
	
		_tag = gameObject.tag;
		if ( _tag == "ArmorStar")				level = GlobalVar.armorLevel;
		else if ( _tag == "HealthStar")			level = GlobalVar.healthLevel;
		else if ( _tag == "RestoreStar")		level = GlobalVar.restoreLevel;


		// The star is lit when the level reaches its number; for example, level 3 lights stars 1
		// to 3 and darkens 4 and 5.
		if (level >= thisnumber)		guiTexture.texture = yellowStar;
		else 							guiTexture.texture = blackStar;
	}
}

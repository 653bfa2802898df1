/*
 * Shows the price of the next upgrade level for the health, restore or armor stat, choosing the
 * stat from this object's name. It publishes that price to GlobalVar, where UpCharacter reads it
 * as the amount to charge.
 */
using UnityEngine;

[System.Serializable]
public class CostUpCharacter : MonoBehaviour {
	
	public int cost;							//Стоимость следующего уровня
	public int level;							//Уровень персонажа
	
	public int realCost;						//Реальная стоимость

	public void Start ()
	{
		guiText.material.color = Color.yellow;
	}

	public void Update () {

		string clickedButton = this.name;						//Какая кнопка нажата
		if (clickedButton == "CostUpHealth")					//Обработка нажатия
		{
			level = GlobalVar.healthLevel;
			// The global receives cost before the level table below recomputes it, so it carries
			// the previous frame's price. On the first frame that is the inspector value.
			GlobalVar.healthUpCost = cost;
			realCost = GlobalVar.healthUpCost;
		}
		else if (clickedButton == "CostUpRestore")
		{
			level = GlobalVar.restoreLevel;
			GlobalVar.restoreUpCost = cost;
			realCost = GlobalVar.restoreUpCost;
		}
		else if (clickedButton == "CostUpArmor")
		{
			level = GlobalVar.armorLevel;
			GlobalVar.armorUpCost = cost;
			realCost = GlobalVar.armorUpCost;
		}
		
			// Levels 0 to 4 map to fixed prices; for example, level 2 shows "20000$". Level 5
			// leaves cost unchanged and shows the max text.
			if (level == 0)
			{
				cost = 5000;
				guiText.text = "" + cost + "$";
			}
			else if (level == 1)
			{
				cost = 10000;
				guiText.text = "" + cost + "$";
			}
			else if (level == 2)
			{
				cost = 20000;
				guiText.text = "" + cost + "$";
			}
			else if (level == 3)
			{
				cost = 30000;
				guiText.text = "" + cost + "$";
			}
			else if (level == 4)
			{
				cost = 45000;											//Стоимость и обработка уровней
				guiText.text = "" + cost + "$";
			}
			else if (level == 5)
			{
				guiText.text = "Level max";
			}
	}

}

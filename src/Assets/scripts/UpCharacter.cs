using UnityEngine;

[System.Serializable]
public class UpCharacter : MonoBehaviour {
	
	public int level;							//Уровень персонажа
	
	public int levelMax = 5;					//Уровень улучшения максимальный
	
	public int cost;							//Стоимость следующего уровня
	public bool bought;							//Куплено или нет
	
	public Texture2D plusGreen;
	public Texture2D plusGrey;
	
	public AudioClip buttonClick;
	public AudioClip buttonClickFail;

	public void Start () {

		// Sets normal game speed on entering, because a timeScale of 0 would stop time-based
		// updates.
		Time.timeScale = 1;

		string clickedButton = this.name;										//Какая кнопка нажата
		
		if (clickedButton == "PlusHealth")										//Обработка нажатия
		{									
			// bought is always true here, so the grey texture only ever means not enough money.
			bought = true;														//Куплено всегда	
			cost = GlobalVar.healthUpCost;										
			// level is read once. After that, only this button's clicks change it.
			level = GlobalVar.healthLevel;
		}
		else if (clickedButton == "PlusRestore")
		{
			bought = true;
			cost = GlobalVar.restoreUpCost;
			level = GlobalVar.restoreLevel;
		}
		else if (clickedButton == "PlusArmor")
		{
			bought = true;
			cost = GlobalVar.armorUpCost;
			level = GlobalVar.armorLevel;
		}
	}

	/// <summary>
	/// cost is re-read every frame because CostUpCharacter rewrites these GlobalVar costs each
	/// frame.
	/// </summary>
	public void Update () {

		string clickedButton = this.name;
		
		if (clickedButton == "PlusHealth")
			cost = GlobalVar.healthUpCost;
		else if (clickedButton == "PlusRestore")
			cost = GlobalVar.restoreUpCost;
		else if (clickedButton == "PlusArmor")
			cost = GlobalVar.armorUpCost;

		if (bought)
		{
			if (level < levelMax)																						//Показывает кнопку на нужном уровне
			{
				if (GlobalVar.money < cost)												guiTexture.texture = plusGrey;				//Изменение цвета кнопки
				else if (GlobalVar.money >= cost)										guiTexture.texture = plusGreen;				//(серая(неактивная), зеленая(возможно нажать))
			}
			else																		guiTexture.texture = null;
		}
		else																			guiTexture.texture = plusGrey;
	}

	public void OnMouseDown ()
	{
		if (bought)
		{
			// The money check comes first. At max level with too little money, the fail sound
			// plays instead of the max-level log.
			if (GlobalVar.money < cost) 									//Если не хватает денег
			{
				audio.PlayOneShot(buttonClickFail);							//играет звук отказа
				Debug.Log("Not enough money");	
			}
				else if (GlobalVar.money >= cost && level < levelMax)			//Если хватает
			{
				audio.PlayOneShot(buttonClick);								//играет звук удачного выполнения
				// Money is deducted and saved before the level is raised.
				GlobalVar.money -= cost;
				PlayerPrefs.SetInt("money", GlobalVar.money);				//Сохранение денег, переход на более высокий уровень 
				level +=1;
			}
			else if (level >= levelMax)										//Если больше 5 уровня
				Debug.Log("Level is max now");

			

			// The level is written and saved even when no purchase happened.
			string clickedButton = this.name;
			if (clickedButton == "PlusHealth")																		
			{
				GlobalVar.healthLevel = level;
				PlayerPrefs.SetInt("healthLevel", level);									//Сохранение уровня
			}
			else if (clickedButton == "PlusRestore")
			{
				GlobalVar.restoreLevel = level;
				PlayerPrefs.SetInt("restoreLevel", level);									//Сохранение уровня
			}
			else if (clickedButton == "PlusArmor")											
			{
				GlobalVar.armorLevel = level;
				PlayerPrefs.SetInt("armorLevel", level);									//Сохранение уровня
			}
			
			PlayerPrefs.Save ();															//Окончательное сохранение
		}
	}

}

using UnityEngine;

[System.Serializable]
public class UpGun : MonoBehaviour {

	public int thisnumber;									//Номер, те же что и в CharacterController
	
	public int level;										//Уровень улучшения
	
	public int levelMax = 5;								//Уровень улучшения максимальный
	
	public int cost;										//Стоимость следующего уровня
	public bool bought;										//Куплено или нет
	
	public Texture2D plusGreen;
	public Texture2D plusGrey;

	public AudioClip buttonClick;
	public AudioClip buttonClickFail;

	public void Start () {
	
		// Sets normal game speed on entering, because a timeScale of 0 would stop time-based
		// updates.
		Time.timeScale = 1;
	}

	/// <summary>
	/// The cost comes from CostUpGun.LateUpdate, so it is the price published in the latest
	/// completed frame.
	/// </summary>
	public void FixedUpdate () {


		if (GlobalVar.gunStoreNumber == 1)							//Обработка нажатого оружия
		{
			thisnumber = 1;
			bought = GlobalVar.gunBought01;
			level = GlobalVar.gun1Level;
			cost = GlobalVar.gun1UpCost;
		}
		else if (GlobalVar.gunStoreNumber == 2)
		{
			thisnumber = 2;
			bought = GlobalVar.gunBought02;
			level = GlobalVar.gun2Level;
			cost = GlobalVar.gun2UpCost;
		}
		else if (GlobalVar.gunStoreNumber == 3)
		{
			thisnumber = 3;
			bought = GlobalVar.gunBought03;
			level = GlobalVar.gun3Level;
			cost = GlobalVar.gun3UpCost;
		}
		else if (GlobalVar.gunStoreNumber == 4)
		{
			thisnumber = 4;
			bought = GlobalVar.gunBought04;
			level = GlobalVar.gun4Level;
			cost = GlobalVar.gun4UpCost;
		}
		else if (GlobalVar.gunStoreNumber == 5)
		{
			thisnumber = 5;
			bought = GlobalVar.gunBought05;
			level = GlobalVar.gun5Level;
			cost = GlobalVar.gun5UpCost;
		}

		// Guns not yet owned show grey, and clicks on them do nothing.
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

	public void LateUpdate ()
	{

	}

	public void OnMouseDown ()
	{
		if (bought)
		{
		// The money check comes first. At max level with too little money, the fail sound plays
		// instead of the max-level log.
		if (GlobalVar.money < cost) 											//Если не хватает денег
			{
				audio.PlayOneShot(buttonClickFail);								//играет звук отказа
				Debug.Log("Not enough money");	
			}
		else if (GlobalVar.money >= cost && level < levelMax)					//Если хватает
			{
				audio.PlayOneShot(buttonClick);									//играет звук удачного выполнения
				// Money is deducted and saved before the level is raised.
				GlobalVar.money -= cost;
				PlayerPrefs.SetInt("money", GlobalVar.money);					//Сохранение денег, переход на более высокий уровень 
				level +=1;
			}
			else if (level >= levelMax)											//Если уровень макс
				Debug.Log("Level is max now");
			
			// thisnumber and level come from the same FixedUpdate, so the level is stored under
			// the gun it was read from.
			if (thisnumber == 1)
			{
				GlobalVar.gun1Level = level;
			PlayerPrefs.SetInt("gun1Level", level);										//Сохранение уровня
			}
			else if (thisnumber == 2)
			{
				GlobalVar.gun2Level = level;
				PlayerPrefs.SetInt("gun2Level", level);										//Сохранение уровня
			}
			else if (thisnumber == 3)
			{
				GlobalVar.gun3Level = level;
				PlayerPrefs.SetInt("gun3Level", level);										//Сохранение уровня
			}
			else if (thisnumber == 4)
			{
				GlobalVar.gun4Level = level;
				PlayerPrefs.SetInt("gun4Level", level);										//Сохранение уровня
			}
			else if (thisnumber == 5)
			{
				GlobalVar.gun5Level = level;
				PlayerPrefs.SetInt("gun5Level", level);										//Сохранение уровня
			}
			
			// Saves even when no upgrade happened.
			PlayerPrefs.Save ();														//Окончательное сохранение
		}
	}

}

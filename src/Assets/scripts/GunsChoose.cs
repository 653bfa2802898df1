using UnityEngine;

[System.Serializable]
public class GunsChoose : MonoBehaviour {

	public GameObject[] gun;			//Массив оружий
	public int gunlength;				//Длина массива

	public int gunNumber;				//Текущее оружие

	public void Start()
	{
		GlobalVar.gunStoreNumber = GlobalVar.gunNumber;				//Оружие хрантся в магазине, выбор экипированного 
		gunlength = gun.Length;										//оружия в начале сцены, время  массива оружий
	}

	public void Update () {
	
		gunNumber = GlobalVar.gunStoreNumber;						//Нужно для дебага

		for (int i = 0; i < gunlength; i++) 
		{
			if (i == GlobalVar.gunStoreNumber -1) gun[i].active = true;				//Если номер оружия = номеру выбранного в магазине
			else gun[i].active = false;												//то оно включается остальные выключены
		
		}
	
	}
}

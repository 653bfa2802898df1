/*
 * Once the player dies, a new best kill count is saved to PlayerPrefs, and the GameOver scene is
 * loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class ToGameOver : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GlobalVar.Die)
		{
			if (GlobalVar.Killed > GlobalVar.BestKilled)
			{
				GlobalVar.BestKilled = GlobalVar.Killed;
				PlayerPrefs.SetInt("BestKilled", GlobalVar.BestKilled);
				PlayerPrefs.Save();
			}
			Application.LoadLevel("GameOver");
		}
	}

	public virtual void Main()
	{
	}
}

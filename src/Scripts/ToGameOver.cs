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
		bool die = GlobalVar.Die;
		if (die)
		{
			Application.LoadLevel("GameOver");
		}
	}

	public virtual void Main()
	{
	}
}

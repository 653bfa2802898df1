/*
 * Each frame, shows the way choice at GlobalVar.lastCrossNumber once no zombies remain, and hides
 * every other entry.
 */
using System;
using UnityEngine;

[Serializable]
public class ChoseWayActive : MonoBehaviour
{
	public GameObject[] choseWayList;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		for (int i = 0; i < 18; i++)
		{
			if (i == GlobalVar.lastCrossNumber)
			{
				// While zombies remain, the matching entry keeps whatever active state it already
				// had.
				if (GlobalVar.numberOfZombie == 0)
				{
					this.choseWayList[i].active = true;
				}
			}
			else
			{
				this.choseWayList[i].active = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}

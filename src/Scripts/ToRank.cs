/*
 * Releasing a mouse click on this object loads the Rank scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ToRank : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Application.LoadLevel("Rank");
	}

	public virtual void Main()
	{
	}
}

/*
 * Releasing a mouse click on this object loads the Level2 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ToGamePlay : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Application.LoadLevel("Level2");
	}

	public virtual void Main()
	{
	}
}

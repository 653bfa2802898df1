/*
 * Releasing a mouse click on this object loads the Store scene.
 */
using System;
using UnityEngine;

[Serializable]
public class ToStore : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Application.LoadLevel("Store");
	}

	public virtual void Main()
	{
	}
}

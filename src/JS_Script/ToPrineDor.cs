/*
 * Clicking this object has the hosting web page open an external site in a new tab.
 */
using System;
using UnityEngine;

[Serializable]
public class ToPrineDor : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.ExternalEval("window.open('http://www.prinedor.example/','_blank')");
	}

	public virtual void Main()
	{
	}
}

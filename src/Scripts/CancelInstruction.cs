using System;
using UnityEngine;

[Serializable]
public class CancelInstruction : MonoBehaviour
{
	public GameObject instructionBoard;

	public virtual void OnMouseUp()
	{
		this.instructionBoard.transform.position = new Vector3(0F, 2F, 1F);
	}

	public virtual void Main()
	{
	}
}

/*
 * When the click is released, time resumes, the instruction board moves to a fixed position and
 * the pause flag is cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class CancelInstruction : MonoBehaviour
{
	public GameObject instructionBoard;

	public virtual void OnMouseUp()
	{
		Time.timeScale = 1F;
		this.instructionBoard.transform.position = new Vector3(0F, 2F, 1F);
		GlobalVar.gamePause = false;
	}

	public virtual void Main()
	{
	}
}

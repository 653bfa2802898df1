/*
 * On mouse release, freezes game time, moves the instruction board to (0, 0, 20) and sets the
 * shared pause flag.
 */
using System;
using UnityEngine;

[Serializable]
public class ToInstruction : MonoBehaviour
{
	public GameObject instructionBoard;

	public virtual void OnMouseUp()
	{
		Time.timeScale = 0F;
		this.instructionBoard.transform.position = new Vector3(0F, 0F, 20F);
		GlobalVar.gamePause = true;
	}

	public virtual void Main()
	{
	}
}

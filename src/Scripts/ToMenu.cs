/*
 * Unlocks the cursor and resets the time scale to 1, which persists across scene loads, then loads
 * MainMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class ToMenu : MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		Screen.lockCursor = false;
		Time.timeScale = 1F;
		Application.LoadLevel("MainMenu");
	}

	public virtual void Main()
	{
	}
}

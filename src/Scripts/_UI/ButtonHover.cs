/*
 * Grows the button a little and plays a sound while the mouse is over it, and plays a click sound
 * on release.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHover : MonoBehaviour {

	public AudioClip buttonHover;
	public AudioClip buttonClick;

	public void OnMouseEnter()
	{
		transform.localScale = transform.localScale + new Vector3 (0.01f,0.01f,0);
		audio.PlayOneShot(buttonHover);
	}
	
	public void OnMouseExit()
	{
		// Subtracts the same amount added on enter, so the button returns to its original size.
		transform.localScale = transform.localScale - new Vector3 (0.01f,0.01f,0);
	}

	public void OnMouseUp ( )
	{
		audio.PlayOneShot(buttonClick);
	}

}

/*
 * Opens the left path once a bullet hits this object while no zombies remain, and mirrors the flag
 * for the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class WayOnLeft : MonoBehaviour {

	public bool goLeft;

	public void Update ()
	{
		goLeft = GlobalVar.wayOnLeft;
	}

	public void OnCollisionEnter ( Collision Col  )
	{
		if (Col.gameObject.tag == "Bullet" && GlobalVar.numberOfZombie == 0)	GlobalVar.wayOnLeft = true;
	}

}

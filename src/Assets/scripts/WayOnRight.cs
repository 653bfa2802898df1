/*
 * Opens the right path when a bullet touches this object while the zombie count is zero. The check
 * runs on entering, staying in and leaving contact, and the flag is mirrored each frame.
 */
using UnityEngine;

[System.Serializable]
public class WayOnRight : MonoBehaviour {

	public bool goRight;

	public void Update ()
	{
		goRight = GlobalVar.wayOnRight;
	}

	public void OnCollisionEnter ( Collision Col  )
	{
		if (Col.gameObject.tag == "Bullet" && GlobalVar.numberOfZombie == 0)	GlobalVar.wayOnRight = true;
	}
	
	/// <summary>
	/// Also checking during and after contact catches a bullet that was already touching when the
	/// last zombie died.
	/// </summary>
	public void OnCollisionStay ( Collision Col  )
	{
		if (Col.gameObject.tag == "Bullet" && GlobalVar.numberOfZombie == 0)	GlobalVar.wayOnRight = true;
	}
	
	public void OnCollisionExit ( Collision Col  )
	{
		if (Col.gameObject.tag == "Bullet" && GlobalVar.numberOfZombie == 0)	GlobalVar.wayOnRight = true;	
	}
}

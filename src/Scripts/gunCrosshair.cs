/*
 * Moves a crosshair arm, chosen by its object name, outward from its start position while
 * GlobalVar.isShooting is true, then slides it back. Objects with any other name never move.
 */
using System;
using UnityEngine;

[Serializable]
public class gunCrosshair : MonoBehaviour
{
	public bool IsShooting;

	public float posX;

	public float posY;

	public virtual void Start()
	{
		this.posX = base.transform.position.x;
		this.posY = base.transform.position.y;
	}

	public virtual void Update()
	{
		this.IsShooting = GlobalVar.isShooting;
		// Shooting snaps the arm 0.015 outward from its rest position. Each frame it then moves
		// back 0.001, so it takes about 15 frames to return after isShooting turns false.
		if (base.name == "CrosshairLeft")
		{
			if (this.IsShooting)
			{
				Vector3 position = base.transform.position;
				position.x = this.posX - 0.015F;
				base.transform.position = position;
			}
			// The return step only runs while the arm is past its rest position, so it stops once
			// it arrives.
			if (base.transform.position.x < this.posX)
			{
				Vector3 position = base.transform.position;
				position.x = position.x + 0.001F;
				base.transform.position = position;
			}
		}
		else if (base.name == "CrosshairRight")
		{
			if (this.IsShooting)
			{
				Vector3 position = base.transform.position;
				position.x = this.posX + 0.015F;
				base.transform.position = position;
			}
			if (base.transform.position.x > this.posX)
			{
				Vector3 position = base.transform.position;
				position.x = position.x - 0.001F;
				base.transform.position = position;
			}
		}
		else if (base.name == "CrosshairUp")
		{
			if (this.IsShooting)
			{
				Vector3 position = base.transform.position;
				position.y = this.posY + 0.015F;
				base.transform.position = position;
			}
			if (base.transform.position.y > this.posY)
			{
				Vector3 position = base.transform.position;
				position.y = position.y - 0.001F;
				base.transform.position = position;
			}
		}
		else if (base.name == "CrosshairDown")
		{
			if (this.IsShooting)
			{
				Vector3 position = base.transform.position;
				position.y = this.posY - 0.015F;
				base.transform.position = position;
			}
			if (base.transform.position.y < this.posY)
			{
				Vector3 position = base.transform.position;
				position.y = position.y + 0.001F;
				base.transform.position = position;
			}
		}
	}

	public virtual void Main()
	{
	}
}

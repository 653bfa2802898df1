/*
 * Drives the player's five guns: Start and LateUpdate load the selected gun's bullet prefab,
 * model, muzzle flash, magazine size, sound and rest pose, and write its fire rate, damage and
 * reload time into GlobalVar. FixedUpdate handles firing, recoil, reloading, muzzle flash and
 * switching guns with keys 1–5. It shares state with other scripts through GlobalVar: gunNumber
 * selects the gun, gunAmmo holds the rounds left, and isShooting tells other scripts that a shot
 * was just fired. Each gun's rounds are kept in currentAmmo01–05, so switching guns restores that
 * gun's magazine.
 */
using System;
using UnityEngine;

[Serializable]
public class Shooting : MonoBehaviour
{
	public GameObject[] bullets;

	public GameObject _bullet;

	public int Ammo;

	public int FireDelay;

	public int ReloadDelay;

	public bool Reload;

	public GameObject[] gunList;

	public GameObject[] muzzleFlashList;

	public GameObject muzzleFlash;

	public int currentAmmo01;

	public int currentAmmo02;

	public int currentAmmo03;

	public int currentAmmo04;

	public int currentAmmo05;

	public GameObject currentGun;

	public GameObject rocket;

	public int countFireShock;

	public int countMuzzle;

	public float[] gunPosZ;

	public float[] gunPosY;

	public float[] gunRotX;

	public float posZ;

	public float posY;

	public float rot;

	public AudioClip emptySound;

	public AudioClip reloadSound;

	public AudioClip[] gunSound;

	public AudioClip shootingSound;

	/// <summary>
	/// Starting rounds for each gun equal its magazine size from Start: 10, 15, 30, 10 and 1.
	/// </summary>
	public Shooting()
	{
		this.currentAmmo01 = 10;
		this.currentAmmo02 = 15;
		this.currentAmmo03 = 30;
		this.currentAmmo04 = 10;
		this.currentAmmo05 = 1;
	}

	public virtual void Start()
	{
		float pistolReloadDelay = 1.5F;
		// This reads gunReloadDelay before the branch below sets it for the current gun, so the
		// first countdown uses whatever value GlobalVar already held.
		this.ReloadDelay = GlobalVar.gunReloadDelay * 50;
		if (GlobalVar.gunNumber == 1)
		{
			this._bullet = this.bullets[0];
			this.currentGun = this.gunList[0];
			this.muzzleFlash = this.muzzleFlashList[0];
			this.Ammo = 10;
			GlobalVar.gunFireRate = 0.2F;
			GlobalVar.gunDamage = 10 + 2 * GlobalVar.gun1Level;
			// Casting the 1.5 float to int truncates it, so guns 1 and 2 get a reload delay of 1.
			GlobalVar.gunReloadDelay = (int)pistolReloadDelay;
			this.shootingSound = this.gunSound[0];
		}
		else if (GlobalVar.gunNumber == 2)
		{
			this._bullet = this.bullets[1];
			this.currentGun = this.gunList[1];
			this.muzzleFlash = this.muzzleFlashList[1];
			this.Ammo = 15;
			GlobalVar.gunFireRate = 0.3F;
			GlobalVar.gunDamage = 15 + 3 * GlobalVar.gun2Level;
			GlobalVar.gunReloadDelay = (int)pistolReloadDelay;
			this.shootingSound = this.gunSound[1];
		}
		else if (GlobalVar.gunNumber == 3)
		{
			this._bullet = this.bullets[2];
			this.currentGun = this.gunList[2];
			this.muzzleFlash = this.muzzleFlashList[2];
			this.Ammo = 30;
			GlobalVar.gunFireRate = 0.1F;
			GlobalVar.gunDamage = 10 + 2 * GlobalVar.gun3Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[2];
		}
		else if (GlobalVar.gunNumber == 4)
		{
			this._bullet = this.bullets[3];
			this.currentGun = this.gunList[3];
			this.muzzleFlash = this.muzzleFlashList[3];
			this.Ammo = 10;
			GlobalVar.gunFireRate = 0.7F;
			GlobalVar.gunDamage = 40 + 8 * GlobalVar.gun4Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[3];
		}
		else if (GlobalVar.gunNumber == 5)
		{
			this._bullet = this.bullets[4];
			this.currentGun = this.gunList[4];
			this.muzzleFlash = this.muzzleFlashList[4];
			this.Ammo = 1;
			GlobalVar.gunFireRate = 2f;
			GlobalVar.gunDamage = 100 + 20 * GlobalVar.gun5Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[4];
		}
		// Needs gunList, gunPosZ, gunPosY and gunRotX to have at least five entries; each gun's
		// rest pose is saved so LateUpdate can restore posZ, posY and rot after a switch.
		for (int i = 0; i < 5; i++)
		{
			this.gunPosZ[i] = this.gunList[i].transform.localPosition.z;
			this.gunPosY[i] = this.gunList[i].transform.localPosition.y;
			this.gunRotX[i] = this.gunList[i].transform.localEulerAngles.x;
		}
		// Requires gunNumber to be 1–5 so that currentGun was assigned above.
		this.posZ = this.currentGun.transform.localPosition.z;
		this.posY = this.currentGun.transform.localPosition.y;
		this.rot = this.currentGun.transform.localEulerAngles.x;
		GlobalVar.gunAmmo = this.Ammo;
	}

	/// <summary>
	/// FireDelay and the recoil, muzzle and reload counters all count FixedUpdate steps, so their
	/// timing follows the fixed timestep rather than the frame rate.
	/// </summary>
	public virtual void FixedUpdate()
	{
		// Each shot rotates this object -3 on x and sets countFireShock to 10, so ten steps of
		// +0.3 return it to the same angle.
		if (this.countFireShock > 0)
		{
			this.countFireShock--;
			base.transform.Rotate(0.3F, 0F, 0F);
		}
		if (this.FireDelay > 0)
		{
			this.FireDelay--;
		}
		// isShooting is true for the first half of the delay after a shot. For example, gun 1 has
		// rate 0.2, so FireDelay becomes 10 and the threshold is 5; steps with FireDelay 9 down to
		// 5 report true, and steps with 4 down to 0 report false.
		if (this.FireDelay < 50F * GlobalVar.gunFireRate / 2f)
		{
			GlobalVar.isShooting = false;
		}
		else
		{
			GlobalVar.isShooting = true;
		}
		if (!GlobalVar.Die)
		{
			// Gun 3 uses GetMouseButton, so it keeps firing while the button is held, once per
			// expired FireDelay. The other guns use GetMouseButtonDown and need a new click for
			// each shot.
			if (GlobalVar.gunNumber == 3)
			{
				if (Input.GetMouseButton(0) && this.FireDelay == 0 && !this.Reload)
				{
					this.countMuzzle = 3;
					base.transform.Rotate(-3, 0, 0);
					Vector3 localPosition = this.currentGun.transform.localPosition;
					// The kick sets z to a fixed offset from the rest position rather than to the
					// current value, so rapid shots do not push the gun further back.
					localPosition.z = this.posZ - 0.1F;
					this.currentGun.transform.localPosition = localPosition;
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x - 3F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
					this.countFireShock = 10;
					// The fire rate in seconds is turned into steps: 50 × 0.1 gives gun 3 a delay
					// of 5 steps, and 50 × 2 gives gun 5 a delay of 100 steps.
					this.FireDelay = (int)(this.FireDelay + 50F * GlobalVar.gunFireRate);
					UnityEngine.Object.Instantiate(this._bullet, base.transform.position, base.transform.rotation);
					GlobalVar.gunAmmo--;
					// The count is checked after it is decremented, so the shot that empties the
					// magazine plays emptySound. With one round left, gunAmmo drops to 0 and the
					// empty sound plays.
					if (GlobalVar.gunAmmo > 0)
					{
						base.audio.PlayOneShot(this.shootingSound, 1F);
					}
					else
					{
						base.audio.PlayOneShot(this.emptySound);
					}
				}
				// The gun eases forward 0.02 per step until it reaches posZ, so a 0.1 kick returns
				// in 5 steps.
				if (this.currentGun.transform.localPosition.z < this.posZ)
				{
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = localPosition.z + 0.02F;
					this.currentGun.transform.localPosition = localPosition;
				}
				if (this.currentGun.transform.localEulerAngles.x < this.rot)
				{
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x + 1F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
				}
			}
			else if (GlobalVar.gunNumber == 4)
			{
				if (Input.GetMouseButtonDown(0) && this.FireDelay == 0 && !this.Reload)
				{
					this.countMuzzle = 3;
					base.transform.Rotate(-3, 0, 0);
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = this.posZ - 0.2F;
					this.currentGun.transform.localPosition = localPosition;
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x - 30F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
					this.countFireShock = 10;
					this.FireDelay = (int)(this.FireDelay + 50F * GlobalVar.gunFireRate);
					UnityEngine.Object.Instantiate(this._bullet, base.transform.position, base.transform.rotation);
					GlobalVar.gunAmmo--;
					if (GlobalVar.gunAmmo > 0)
					{
						base.audio.PlayOneShot(this.shootingSound, 1F);
					}
					else
					{
						base.audio.PlayOneShot(this.emptySound);
					}
				}
				if (this.currentGun.transform.localPosition.z < this.posZ)
				{
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = localPosition.z + 0.02F;
					this.currentGun.transform.localPosition = localPosition;
				}
				if (this.currentGun.transform.localEulerAngles.x < this.rot)
				{
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x + 3F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
				}
			}
			else if (GlobalVar.gunNumber == 5)
			{
				if (Input.GetMouseButtonDown(0) && this.FireDelay == 0 && !this.Reload)
				{
					// Gun 5 hides the rocket model instead of starting a muzzle flash; gunReload
					// shows it again when a reload finishes.
					this.rocket.active = false;
					base.transform.Rotate(-3, 0, 0);
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = this.posZ - 0.2F;
					this.currentGun.transform.localPosition = localPosition;
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x - 30F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
					this.countFireShock = 10;
					this.FireDelay = (int)(this.FireDelay + 50F * GlobalVar.gunFireRate);
					UnityEngine.Object.Instantiate(this._bullet, base.transform.position, base.transform.rotation);
					GlobalVar.gunAmmo--;
					if (GlobalVar.gunAmmo > 0)
					{
						base.audio.PlayOneShot(this.shootingSound, 1F);
					}
					else
					{
						base.audio.PlayOneShot(this.emptySound);
					}
				}
				if (this.currentGun.transform.localPosition.z < this.posZ)
				{
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = localPosition.z + 0.02F;
					this.currentGun.transform.localPosition = localPosition;
				}
				if (this.currentGun.transform.localEulerAngles.x < this.rot)
				{
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x + 3F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
				}
			}
			else
			{
				if (Input.GetMouseButtonDown(0) && this.FireDelay == 0 && !this.Reload)
				{
					this.countMuzzle = 3;
					base.transform.Rotate(-3, 0, 0);
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = this.posZ - 0.1F;
					this.currentGun.transform.localPosition = localPosition;
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x - 12F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
					this.countFireShock = 10;
					this.FireDelay = (int)(this.FireDelay + 50F * GlobalVar.gunFireRate);
					UnityEngine.Object.Instantiate(this._bullet, base.transform.position, base.transform.rotation);
					GlobalVar.gunAmmo--;
					if (GlobalVar.gunAmmo > 0)
					{
						base.audio.PlayOneShot(this.shootingSound, 1F);
					}
					else
					{
						base.audio.PlayOneShot(this.emptySound);
					}
				}
				if (this.currentGun.transform.localPosition.z < this.posZ)
				{
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.z = localPosition.z + 0.02F;
					this.currentGun.transform.localPosition = localPosition;
				}
				// The pistol branch stops 2 degrees short of rot, so a +2 step can never carry it
				// past the rest angle.
				if (this.currentGun.transform.localEulerAngles.x < this.rot - 2F)
				{
					Vector3 localEulerAngles = this.currentGun.transform.localEulerAngles;
					localEulerAngles.x = localEulerAngles.x + 2F;
					this.currentGun.transform.localEulerAngles = localEulerAngles;
				}
			}
			// An empty magazine or the R button starts a reload. This check sits inside the alive
			// branch, so no reload begins after death.
			if (GlobalVar.gunAmmo == 0 || Input.GetButtonDown("R"))
			{
				this.Reload = true;
			}
			if (this.Reload)
			{
				// ReloadDelay is only at its full value on the first reload step, before gunReload
				// decrements it, so the reload sound plays once per reload.
				if (this.ReloadDelay == GlobalVar.gunReloadDelay * 50)
				{
					base.audio.PlayOneShot(this.reloadSound);
				}
				// While reloading, the gun drops 0.05 per step until it is 0.5 below posY, which
				// takes about 10 steps. When not reloading, it rises back until it is within 0.05
				// of posY.
				if (this.currentGun.transform.localPosition.y > this.posY - 0.5F)
				{
					Vector3 localPosition = this.currentGun.transform.localPosition;
					localPosition.y = localPosition.y - 0.05F;
					this.currentGun.transform.localPosition = localPosition;
				}
				this.gunReload();
			}
			else if (this.currentGun.transform.localPosition.y < this.posY - 0.05F)
			{
				Vector3 localPosition = this.currentGun.transform.localPosition;
				localPosition.y = localPosition.y + 0.05F;
				this.currentGun.transform.localPosition = localPosition;
			}
		}
		// countMuzzle is set to 3 on a shot and decremented before the flash is shown, so the
		// flash stays visible for three steps.
		if (this.countMuzzle > 0)
		{
			this.countMuzzle--;
			this.muzzleFlash.active = true;
		}
		else
		{
			this.muzzleFlash.active = false;
		}
		// A key switches guns only if that gun has been bought, and it loads the rounds stored for
		// that gun; LateUpdate then applies the gun's settings.
		if (GlobalVar.gunBought01 && Input.GetKeyDown("1"))
		{
			GlobalVar.gunNumber = 1;
			GlobalVar.gunAmmo = this.currentAmmo01;
		}
		if (GlobalVar.gunBought02 && Input.GetKeyDown("2"))
		{
			GlobalVar.gunNumber = 2;
			GlobalVar.gunAmmo = this.currentAmmo02;
		}
		if (GlobalVar.gunBought03 && Input.GetKeyDown("3"))
		{
			GlobalVar.gunNumber = 3;
			GlobalVar.gunAmmo = this.currentAmmo03;
		}
		if (GlobalVar.gunBought04 && Input.GetKeyDown("4"))
		{
			GlobalVar.gunNumber = 4;
			GlobalVar.gunAmmo = this.currentAmmo04;
		}
		if (GlobalVar.gunBought05 && Input.GetKeyDown("5"))
		{
			GlobalVar.gunNumber = 5;
			GlobalVar.gunAmmo = this.currentAmmo05;
		}
		// Only the model at index gunNumber - 1 stays active. If gunNumber is outside 1–5, every
		// model is hidden.
		for (int i = 0; i < 5; i++)
		{
			if (i == GlobalVar.gunNumber - 1)
			{
				this.gunList[i].active = true;
			}
			else
			{
				this.gunList[i].active = false;
			}
		}
	}

	/// <summary>
	/// Runs after the frame's updates and copies GlobalVar.gunAmmo into the selected gun's store,
	/// so its count keeps up with each shot and survives a switch. It also reloads the gun's
	/// prefab, sound, stats and saved rest pose. For example, gun 4 at level 2 does 40 + 8 × 2 = 56
	/// damage.
	/// </summary>
	public virtual void LateUpdate()
	{
		float pistolReloadDelay = 1.5F;
		if (GlobalVar.gunNumber == 1)
		{
			this.currentAmmo01 = GlobalVar.gunAmmo;
			this.Ammo = 10;
			this._bullet = this.bullets[0];
			this.currentGun = this.gunList[0];
			this.muzzleFlash = this.muzzleFlashList[0];
			GlobalVar.gunFireRate = 0.2F;
			GlobalVar.gunDamage = 10 + 2 * GlobalVar.gun1Level;
			GlobalVar.gunReloadDelay = (int)pistolReloadDelay;
			this.shootingSound = this.gunSound[0];
			this.posZ = this.gunPosZ[0];
			this.posY = this.gunPosY[0];
			this.rot = this.gunRotX[0];
		}
		else if (GlobalVar.gunNumber == 2)
		{
			this.currentAmmo02 = GlobalVar.gunAmmo;
			this._bullet = this.bullets[1];
			this.currentGun = this.gunList[1];
			this.muzzleFlash = this.muzzleFlashList[1];
			this.Ammo = 15;
			GlobalVar.gunFireRate = 0.3F;
			GlobalVar.gunDamage = 15 + 3 * GlobalVar.gun2Level;
			GlobalVar.gunReloadDelay = (int)pistolReloadDelay;
			this.shootingSound = this.gunSound[1];
			this.posZ = this.gunPosZ[1];
			this.posY = this.gunPosY[1];
			this.rot = this.gunRotX[1];
		}
		else if (GlobalVar.gunNumber == 3)
		{
			this.currentAmmo03 = GlobalVar.gunAmmo;
			this._bullet = this.bullets[2];
			this.currentGun = this.gunList[2];
			this.muzzleFlash = this.muzzleFlashList[2];
			this.Ammo = 30;
			GlobalVar.gunFireRate = 0.1F;
			GlobalVar.gunDamage = 10 + 2 * GlobalVar.gun3Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[2];
			this.posZ = this.gunPosZ[2];
			this.posY = this.gunPosY[2];
			this.rot = this.gunRotX[2];
		}
		else if (GlobalVar.gunNumber == 4)
		{
			this.currentAmmo04 = GlobalVar.gunAmmo;
			this._bullet = this.bullets[3];
			this.currentGun = this.gunList[3];
			this.muzzleFlash = this.muzzleFlashList[3];
			this.Ammo = 10;
			GlobalVar.gunFireRate = 0.7F;
			GlobalVar.gunDamage = 40 + 8 * GlobalVar.gun4Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[3];
			this.posZ = this.gunPosZ[3];
			this.posY = this.gunPosY[3];
			this.rot = this.gunRotX[3];
		}
		else if (GlobalVar.gunNumber == 5)
		{
			this.currentAmmo05 = GlobalVar.gunAmmo;
			this._bullet = this.bullets[4];
			this.currentGun = this.gunList[4];
			this.muzzleFlash = this.muzzleFlashList[4];
			this.Ammo = 1;
			GlobalVar.gunFireRate = 2f;
			GlobalVar.gunDamage = 100 + 20 * GlobalVar.gun5Level;
			GlobalVar.gunReloadDelay = 2;
			this.shootingSound = this.gunSound[4];
			this.posZ = this.gunPosZ[4];
			this.posY = this.gunPosY[4];
			this.rot = this.gunRotX[4];
		}
	}

	/// <summary>
	/// Called once per reloading step; when the countdown reaches 0, it refills gunAmmo to the
	/// magazine size and shows the rocket model again.
	/// </summary>
	public virtual void gunReload()
	{
		this.ReloadDelay--;
		if (this.ReloadDelay == 0)
		{
			this.rocket.active = true;
			this.Reload = false;
			GlobalVar.gunAmmo = this.Ammo;
			// The countdown restarts from the current gun's delay. For example, a delay of 2 gives
			// 100 steps for the next reload.
			this.ReloadDelay += GlobalVar.gunReloadDelay * 50;
		}
	}

	public virtual void Main()
	{
	}
}

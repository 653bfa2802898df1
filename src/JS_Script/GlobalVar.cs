/*
 * Holds game state in static fields, so every script reads and writes one shared copy without
 * needing an instance. Static values are not reset by loading a scene, so values set in one scene
 * are still there after a LoadLevel call.
 */
using System;
using UnityEngine;

[Serializable]
public class GlobalVar : MonoBehaviour
{
	/// <summary>
	/// Level and turn start at 1. Fields without an initializer start at zero or false.
	/// </summary>
	[NonSerialized]
	public static int Level = 1;

	[NonSerialized]
	public static int money;

	[NonSerialized]
	public static int Killed;

	[NonSerialized]
	public static int BestKilled;

	[NonSerialized]
	public static int turn = 1;

	/// <summary>
	/// ChoseWayActive reveals the way choice only while this is zero.
	/// </summary>
	[NonSerialized]
	public static int numberOfZombie;

	[NonSerialized]
	public static bool wayOnLeft;

	[NonSerialized]
	public static bool wayOnRight;

	/// <summary>
	/// ChoseWayActive uses this as an index into an 18-entry list. Values 0 to 17 select an entry;
	/// any other value hides them all.
	/// </summary>
	[NonSerialized]
	public static int lastCrossNumber;

	[NonSerialized]
	public static bool SoundOn = true;

	[NonSerialized]
	public static int health = 100;

	[NonSerialized]
	public static int armor;

	[NonSerialized]
	public static bool Die;

	/// <summary>
	/// ToInstruction sets this at the same time as it sets Time.timeScale to zero.
	/// </summary>
	[NonSerialized]
	public static bool gamePause;

	[NonSerialized]
	public static int gunNumber = 3;

	[NonSerialized]
	public static int gunDamage;

	[NonSerialized]
	public static int gunAmmo;

	[NonSerialized]
	public static float gunFireRate = 0.5F;

	[NonSerialized]
	public static int gunReloadDelay = 1;

	[NonSerialized]
	public static bool isShooting;

	[NonSerialized]
	public static int healthLevel;

	[NonSerialized]
	public static int restoreLevel;

	[NonSerialized]
	public static int armorLevel;

	/// <summary>
	/// The health, restore and armor upgrades all start at the same cost of 5000.
	/// </summary>
	[NonSerialized]
	public static int healthUpCost = 5000;

	[NonSerialized]
	public static int restoreUpCost = 5000;

	[NonSerialized]
	public static int armorUpCost = 5000;

	[NonSerialized]
	public static int costGun1;

	[NonSerialized]
	public static int gun1UpCost;

	[NonSerialized]
	public static int gun2UpCost;

	[NonSerialized]
	public static int gun3UpCost;

	[NonSerialized]
	public static int gun4UpCost;

	[NonSerialized]
	public static int gun5UpCost;

	[NonSerialized]
	public static int gun1Level;

	[NonSerialized]
	public static int gun2Level;

	[NonSerialized]
	public static int gun3Level;

	[NonSerialized]
	public static int gun4Level;

	[NonSerialized]
	public static int gun5Level;

	[NonSerialized]
	public static int gunStoreNumber = 1;

	[NonSerialized]
	public static bool gunCanEquip01;

	[NonSerialized]
	public static bool gunEquiped01;

	/// <summary>
	/// Only the first gun starts out bought.
	/// </summary>
	[NonSerialized]
	public static bool gunBought01 = true;

	[NonSerialized]
	public static bool gunBought02;

	[NonSerialized]
	public static bool gunCanEquip02;

	[NonSerialized]
	public static bool gunEquiped02;

	[NonSerialized]
	public static bool gunBought03;

	[NonSerialized]
	public static bool gunCanEquip03;

	[NonSerialized]
	public static bool gunEquiped03;

	[NonSerialized]
	public static bool gunBought04;

	[NonSerialized]
	public static bool gunCanEquip04;

	[NonSerialized]
	public static bool gunEquiped04;

	[NonSerialized]
	public static bool gunBought05;

	[NonSerialized]
	public static bool gunCanEquip05;

	[NonSerialized]
	public static bool gunEquiped05;

	/// <summary>
	/// Purchase prices rise with the gun index: 5000, 15000, 30000, 50000. costGun1 keeps the int
	/// default of zero.
	/// </summary>
	[NonSerialized]
	public static int costGun2 = 5000;

	[NonSerialized]
	public static int costGun3 = 15000;

	[NonSerialized]
	public static int costGun4 = 30000;

	[NonSerialized]
	public static int costGun5 = 50000;

	public virtual void Main()
	{
	}
}

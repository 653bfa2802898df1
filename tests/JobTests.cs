/*
 * Plays the game end to end. Each test starts the host program through Game with its own prefs
 * file, which can be preloaded with saved lines. It then sends commands such as tick, click, key,
 * fire, hit and show, and checks the printed lines. Count, Position and Distance read values out
 * of show output, and Kill repeats volleys until a zombie dies. Engine.Frame clears keys and the
 * mouse press at the end of each frame, so checks put a tick between an input and the show that
 * reads its effect.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// One test a job of the game, played through the host program's scenes and frames.
public class JobTests
{
	/// <summary>
	/// Counts the object lines of that exact name. The " tag=" suffix keeps a longer name with the
	/// same start from counting, and four clones give 4.
	/// </summary>
	private static int Count(string shown, string name)
	{
		return shown.Split('\n').Count(line => line.StartsWith(name + " tag="));
	}

	/// <summary>
	/// Reads the first position in the text, so with several lines it gives the first object's
	/// position.
	/// </summary>
	private static float[] Position(string shown)
	{
		Match position = Regex.Match(shown, @"position=\((\S+), (\S+), (\S+)\)");
		return Enumerable.Range(1, 3).Select(i => float.Parse(position.Groups[i].Value)).ToArray();
	}

	// From the origin, or from where the first line shows the object.
	private static float Distance(string shown, string from = null)
	{
		// The origin is an all-zero array when no second text is given, so position=(3, 0, 4)
		// gives 5.
		float[] to = Position(shown), origin = from == null ? new float[3] : Position(from);
		return (float)Math.Sqrt(Enumerable.Range(0, 3).Sum(i => Math.Pow(to[i] - origin[i], 2)));
	}

	[Fact]
	public void SiteLockShowsTheLockAndNoMenu()
	{
		using Game game = new Game();
		game.Start();
		// With no scene the game starts as the built one does, and the first scene shown is
		// SiteLock with time still running.
		string shown = game.Do("tick 3", "show");
		Assert.Contains("SiteLock timeScale=1", shown);
		Assert.Contains("HostLink: This game has been sitelocked!", shown);
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		using Game game = new Game();
		game.Start("MainMenu");
		// The logo's click goes out through ExternalEval, which prints the call, so Do captures
		// it.
		Assert.Contains("window.open('http://www.prinedor.example/','_blank')", game.Do("tick", "click PrineDorLogo"));
		string logo = game.Show("PrineDorLogo");
		Assert.Contains("scale=(1, 1, 1)", logo);
		// The trailing space tells buttonClick apart from buttonClickFail.
		Assert.Contains("clip=buttonClick ", logo);
		Assert.Contains("Store timeScale=1", game.Do("click StoreButton", "show"));
		Assert.Contains("MainMenu timeScale=1", game.Do("click MenuButton", "show"));
		// The instruction board's pause of time carries into the Rank scene, and going back to the
		// menu resets it to 1.
		Assert.Contains("Rank timeScale=0", game.Do("click InstructionButton", "click RankButton", "show"));
		Assert.Contains("MainMenu timeScale=1 lockCursor=False", game.Do("click MenuButton", "show"));
		Assert.Contains("Level2 timeScale=1", game.Do("click PlayButton", "show"));
	}

	[Fact]
	public void InstructionBoardPausesAndCancels()
	{
		using Game game = new Game();
		game.Start("MainMenu");
		game.Do("tick", "click InstructionButton");
		Assert.Contains("position=(0, 0, 20)", game.Show("InstructionBoard"));
		Assert.Contains("MainMenu timeScale=0", game.Do("show"));
		game.Do("click CancelButton");
		Assert.Contains("position=(0, 2, 1)", game.Show("InstructionBoard"));
		Assert.Contains("MainMenu timeScale=1", game.Do("show"));
	}

	[Fact]
	public void PauseStopsPlayAndResumeGoesOn()
	{
		using Game game = new Game();
		game.Start("Level2");
		// The 50 frames let the first wave appear. The key is read by the next tick, since keys
		// last one frame.
		game.Do("tick 50", "key p", "tick");
		Assert.Contains("Level2 timeScale=0", game.Do("show"));
		Assert.Contains("position=(0, 0, 30)", game.Show("PauseMenu"));
		string zombie = game.Show("Zombie01(Clone)");
		// While timeScale is 0, Engine.Frame skips FixedUpdate and agent steps, so the zombie's
		// line stays the same for 50 frames.
		Assert.Equal(zombie, game.Do("tick 50", "show Zombie01(Clone)").Split('\n')[0]);
		game.Do("click ResumeButton");
		Assert.Contains("Level2 timeScale=1", game.Do("show"));
		Assert.Contains("position=(0, 1, 30)", game.Show("PauseMenu"));
		Assert.Contains("position=(0, 3, 20)", game.Show("InstructionBoard"));
		// After the resume the same 50 frames move the zombie.
		Assert.NotEqual(zombie, game.Do("tick 50", "show Zombie01(Clone)").Split('\n')[0]);
		Assert.Contains("Level2 timeScale=0", game.Do("click PauseButton", "show"));
	}

	[Fact]
	public void SoundTogglesByKeyAndClick()
	{
		using Game game = new Game();
		game.Start("MainMenu");
		game.Do("tick", "key m", "tick 2");
		Assert.Contains("texture=soundOff", game.Show("SoundButton"));
		Assert.Contains("mute=True", game.Show("Music"));
		game.Do("click SoundButton", "tick");
		Assert.Contains("texture=soundOn", game.Show("SoundButton"));
		Assert.Contains("mute=False", game.Show("Music"));
	}

	[Fact]
	public void ProgressComesBackAfterARestart()
	{
		using Game game = new Game();
		game.Saved("money 60000");
		game.Start("MainMenu");
		// Right arrow picks the second gun, which is bought and then equipped before the gun and
		// armor upgrades. That spends 12000 of the 60000 in all.
		game.Do("click StoreButton", "tick", "click RightArrow", "tick 2", "click BuyButton", "tick", "click BuyButton", "tick 2", "click PlusGun", "tick", "click PlusArmor");
		game.Quit();
		// The restart reads the same prefs file, so everything shown below came from the save.
		game.Start("MainMenu");
		string shown = game.Do("click StoreButton", "tick 2", "show");
		Assert.Contains("MoneyUI: 48000$", shown);
		Assert.Contains("GunName: Colt_45", shown);
		Assert.Contains("BuyButton: Equiped2D", shown);
		Assert.Contains("CostUpGun: 4000$", shown);
		Assert.Contains("CostUpArmor: 10000$", shown);
	}

	[Fact]
	public void ResetWipesEverythingSaved()
	{
		using Game game = new Game();
		game.Saved("money 1000", "healthLevel 2", "gun1Level 3", "gunBought02Boolean 1", "gunNumber 2", "BestKilled 3");
		game.Start("Store");
		Assert.Contains("MoneyUI: 0$", game.Do("tick", "click ResetButton", "tick 2", "show"));
		// The 1000 frames end the game, and a best of 0 shows the reset cleared BestKilled too.
		Assert.Contains("BestKilledUI: 0", game.Do("click PlayButton", "tick 1000", "show"));
		game.Quit();
		game.Start("Store");
		string shown = game.Do("tick 2", "show");
		Assert.Contains("MoneyUI: 0$", shown);
		// After the reset the first gun is equipped, its upgrade is back at 800 and the second gun
		// is unbought again.
		Assert.Contains("GunName: Beats_1911", shown);
		Assert.Contains("BuyButton: Equiped2D", shown);
		Assert.Contains("CostUpGun: 800$", shown);
		Assert.Contains("CostUpHealth: 5000$", shown);
		Assert.Contains("BuyButton: BuyGrey", game.Do("click RightArrow", "tick 2", "show"));
	}

	[Fact]
	public void ArrowsStepThroughTheGunsAndWrap()
	{
		using Game game = new Game();
		game.Start("Store");
		// Left arrow from the first gun wraps round to the last, Bazoka, at 50000.
		string shown = game.Do("tick", "click LeftArrow", "tick 2", "show");
		Assert.Contains("GunName: Bazoka", shown);
		Assert.Contains("CostGun: 50000$", shown);
		string bazoka = game.Show("Bazoka");
		Assert.Contains("active=True", bazoka);
		// The shown gun's line changes within a single frame.
		Assert.NotEqual(bazoka, game.Do("tick", "show Bazoka").Split('\n')[0]);
		Assert.Contains("active=False", game.Show("Beats_1911"));
		shown = game.Do("click RightArrow", "tick 2", "show");
		Assert.Contains("GunName: Beats_1911", shown);
		// The owned first gun shows an empty price.
		Assert.Contains("CostGun: \n", shown);
		Assert.Contains("active=False", game.Show("Bazoka"));
		Assert.Contains("CostGun: 5000$", game.Do("click RightArrow", "tick 2", "show"));
	}

	[Fact]
	public void BuyingTakesThePriceAndEquipSetsTheGunForPlay()
	{
		using Game game = new Game();
		game.Saved("money 19000");
		game.Start("Store");
		Assert.Contains("BuyButton: BuyGreen", game.Do("tick", "click RightArrow", "tick 2", "show"));
		string shown = game.Do("click BuyButton", "tick", "show");
		Assert.Contains("BuyButton: EquipGreen", shown);
		// The second gun costs 5000, so 19000 becomes 14000. A second click on the same button
		// equips it.
		Assert.Contains("MoneyUI: 14000$", shown);
		Assert.Contains("BuyButton: Equiped2D", game.Do("click BuyButton", "tick", "show"));
		shown = game.Do("click RightArrow", "tick 2", "click BuyButton", "tick", "show");
		Assert.Contains("BuyButton: BuyGrey", shown);
		Assert.Contains("MoneyUI: 14000$", shown);
		// The equipped Colt_45 is the one used in play, with 15 rounds.
		Assert.Contains("Ammo: 15", game.Do("click PlayButton", "tick", "show"));
		Assert.Contains("active=True", game.Show("Colt_45"));
	}

	[Fact]
	public void GunUpgradesCostMoreAndHitHarder()
	{
		using Game game = new Game();
		game.Saved("money 1000");
		game.Start("Store");
		string shown = game.Do("tick 2", "show");
		Assert.Contains("CostUpGun: 800$", shown);
		Assert.Contains("PlusGun: plusGreen", shown);
		shown = game.Do("click PlusGun", "tick 2", "show");
		// The first upgrade costs 800, so 1000 becomes 200, and the next one doubles to 1600.
		Assert.Contains("MoneyUI: 200$", shown);
		Assert.Contains("CostUpGun: 1600$", shown);
		Assert.Contains("Lv1: yellowStar", shown);
		Assert.Contains("Lv2: blackStar", shown);
		Assert.Contains("Not enough money", game.Do("click PlusGun"));
		Assert.Contains("clip=buttonClickFail", game.Show("PlusGun"));
		Assert.Contains("MoneyUI: 200$", game.Do("tick", "show"));
		// At gun level 1 the first hit prints 40 and the next prints 28, 12 lower.
		Assert.Contains("40\n", game.Do("click PlayButton", "tick 10", "fire", "tick", "hit Zombie01(Clone)"));
		Assert.Contains("28\n", game.Do("tick 10", "fire", "tick", "hit Zombie01(Clone)"));
		game.Quit();

		// A saved level of 5 is the top, so the price reads Max level and the plus button has no
		// texture.
		game.Saved("gun1Level 5");
		game.Start("Store");
		shown = game.Do("tick 2", "show");
		Assert.Contains("CostUpGun: Max level", shown);
		Assert.Contains("PlusGun: none", shown);
	}

	[Fact]
	public void CharacterUpgradesCostMoreAndShowInPlay()
	{
		using Game game = new Game();
		// A saved restoreLevel of 5 shows as Level max for restore.
		game.Saved("money 16000", "restoreLevel 5");
		game.Start("MainMenu");
		string shown = game.Do("click StoreButton", "tick 2", "show");
		Assert.Contains("CostUpHealth: 5000$", shown);
		Assert.Contains("CostUpRestore: Level max", shown);
		shown = game.Do("click PlusHealth", "tick 2", "show");
		Assert.Contains("CostUpHealth: 10000$", shown);
		Assert.Contains("MoneyUI: 11000$", shown);
		// After the 5000 and 10000 health upgrades, 1000 is left, which is short of the 20000
		// third one.
		Assert.Contains("Not enough money", game.Do("click PlusHealth", "tick 2", "click PlusHealth"));
		Assert.Contains("MoneyUI: 1000$", game.Do("tick", "show"));
		Assert.Contains("CostUpHealth: 20000$", game.Do("show"));
		string stars = game.Do("show Lv2");
		Assert.Contains("tag=HealthStar active=True position=(0, 0, 0) angles=(0, 0, 0) scale=(1, 1, 1) texture=yellowStar", stars);
		Assert.Contains("tag=ArmorStar active=True position=(0, 0, 0) angles=(0, 0, 0) scale=(1, 1, 1) texture=blackStar", stars);
		game.Quit();

		game.Saved("healthLevel 1", "restoreLevel 2", "armorLevel 1");
		game.Start("MainMenu");
		// At healthLevel 1 the player starts with 200 health, against 100 at level 0 in the
		// game-over test.
		Assert.Contains("HealthUI: 200", game.Do("tick", "click PlayButton", "tick", "show"));
		// With armorLevel 1 a bite takes 5, where it takes 10 at level 0 in the zombie test.
		game.Until("HealthUI", "text=\"195\"", 400);
		game.Do("fire", "tick 10", "hit Zombie01(Clone)", "fire", "tick 10", "hit Zombie01(Clone)", "fire", "tick 10", "hit Zombie01(Clone)", "fire", "tick 10");
		Assert.Contains("HealthUI: 190", game.Do("show"));
		// One more hit and one frame bring health from 190 back to 200.
		Assert.Contains("HealthUI: 200", game.Do("hit Zombie01(Clone)", "tick", "show"));
	}

	[Fact]
	public void ShootingFiresReloadsAndSwitchesGuns()
	{
		using Game game = new Game();
		game.Saved("gunBought03Boolean 1", "gunNumber 3");
		game.Start("MainMenu");
		game.Do("tick", "click PlayButton", "tick", "fire 20", "tick 20");
		// Twenty frames of fire leave 26 of the AK_47's 30 rounds.
		Assert.Contains("text=\"26\"", game.Show("Ammo"));
		string gun = game.Show("Gun");
		Assert.Contains("clip=gunSound3", gun);
		Assert.DoesNotContain("angles=(0, 0, 0)", gun);
		Assert.Contains("position=(0.478, 0.5, 0)", game.Show("CrosshairLeft"));
		Assert.Contains("active=True", game.Do("fire", "tick", "show MuzzleFlash3"));
		// The crosshair spreads to x 0.478 while firing and closes back toward 0.49 after 100
		// quiet frames.
		Assert.Contains("position=(0.49", game.Do("tick 100", "show CrosshairLeft"));
		Assert.Contains("active=False", game.Show("MuzzleFlash3"));
		Assert.Contains("text=\"25\"", game.Do("key r", "tick 49", "show Ammo"));
		// Reloading takes 50 frames, one second at 0.02 each: after 49 frames the count is still
		// 25, and after the 50th it is 30.
		Assert.Contains("text=\"30\"", game.Do("tick", "show Ammo"));
		Assert.Contains("text=\"0\"", game.Do("fire 150", "tick 150", "show Ammo"));
		// An emptied magazine refills to 30 on its own within 100 frames.
		Assert.Contains("text=\"30\"", game.Do("tick 100", "show Ammo"));
		Assert.Contains("text=\"10\"", game.Do("key 1", "tick", "show Ammo"));
		Assert.Contains("active=True", game.Show("Beats_1911"));
		Assert.Contains("active=False", game.Show("AK_47"));
		// Thirty frames of fire spend only one of the Beats_1911's 10 rounds.
		Assert.Contains("text=\"9\"", game.Do("fire 30", "tick 30", "show Ammo"));
		// Key 2 picks the unbought Colt_45, so the gun and its count of 9 stay.
		Assert.Contains("text=\"9\"", game.Do("key 2", "tick", "show Ammo"));
		Assert.Contains("text=\"30\"", game.Do("key 3", "tick", "show Ammo"));
	}

	[Fact]
	public void ZombiesChaseBiteAreHurtAndDie()
	{
		using Game game = new Game();
		game.Start("Level2");
		string zombie = game.Do("tick 10", "fire", "tick", "show Zombie01(Clone)");
		Assert.Equal(4, Count(zombie, "Zombie01(Clone)"));
		// The wave has four zombies, and a hit prints 40 and then the zombie's name.
		Assert.Contains("40\nZombie01(Clone)\n", game.Do("hit Zombie01(Clone)"));
		Assert.Contains("Zombie01(Clone)=True", game.Show("Zombie01(Clone)"));
		string walked = game.Do("tick 30", "show Zombie01(Clone)");
		Assert.True(Distance(walked) > Distance(zombie));
		Assert.Contains("Zombie01(Clone)=False", walked);
		// Each bite takes 10 health and leaves one Blood clone, and 25 frames after the second
		// bite only one clone is left.
		game.Until("HealthUI", "text=\"90\"", 400);
		Assert.Equal(1, Count(game.Do("show Blood(Clone)"), "Blood(Clone)"));
		game.Until("HealthUI", "text=\"80\"", 100);
		Assert.Equal(2, Count(game.Do("show Blood(Clone)"), "Blood(Clone)"));
		Assert.Equal(1, Count(game.Do("tick 25", "show Blood(Clone)"), "Blood(Clone)"));
		// The third of these hits prints 10.
		Assert.Contains("10\nZombie01(Clone)\n", game.Do("fire 15", "tick 15", "hit Zombie01(Clone)", "hit Zombie01(Clone)", "hit Zombie01(Clone)"));
		string shown = game.Do("tick 2", "show");
		// One kill pays 100 and counts once.
		Assert.Contains("MoneyUI: 100$", shown);
		Assert.Contains("KilledUI: 1", shown);
		Assert.Contains("Die=True", game.Show("Zombie01(Clone)"));
		// Two frames plus 97 after the kill, the body is still there, and it is gone two frames
		// later, so it lasts 100 or 101 frames.
		Assert.Equal(4, Count(game.Do("tick 97", "show Zombie01(Clone)"), "Zombie01(Clone)"));
		Assert.Equal(3, Count(game.Do("tick 2", "show Zombie01(Clone)"), "Zombie01(Clone)"));
	}

	// Shoots that many zombies of the name dead, one after the other, and waits for each body to go.
	private static void Kill(Game game, string name, int count)
	{
		// Each zombie gets up to 50 volleys of five shots, each followed by a hit on the first
		// zombie of that name. The 101 frames outlast the body's removal time found in the zombie
		// test.
		for (int i = 0; i < count; i++)
		{
			for (int shot = 0; shot < 50 && !game.Show(name).Contains("Die=True"); shot++)
			{
				game.Do("fire 5", "tick 5", "hit " + name);
			}
			Assert.Contains("Die=True", game.Do("show " + name));
			game.Do("tick 101");
		}
	}

	[Fact]
	public void WavesClearAndTheShotSignPicksTheWay()
	{
		using Game game = new Game();
		// Armor level 5 keeps the player alive through all the waves, and AK_47 level 5 shortens
		// each kill.
		game.Saved("armorLevel 5", "gunBought03Boolean 1", "gunNumber 3", "gun3Level 5");
		game.Start("MainMenu");
		game.Do("tick", "click PlayButton", "tick");
		Kill(game, "Zombie01(Clone)", 4);
		string zombie = game.Do("tick 20", "show Zombie02(Clone)");
		Assert.Equal(2, Count(zombie, "Zombie02(Clone)"));
		// Zombie02 covers 0.3 in 10 frames, 0.2 seconds, which is 1.5 units a second, checked to
		// two decimals.
		Assert.Equal(0.3F, Distance(game.Do("tick 10", "show Zombie02(Clone)"), zombie), 2);
		Assert.Contains("position=(8, 0, 0)", game.Do("tick 370", "show Player"));
		game.Until("Zombie02(Clone)", "Attack=1 ", 300);
		// Attack reads 1 and reads 75 one frame later.
		Assert.Contains("Attack=75 ", game.Do("tick", "show Zombie02(Clone)").Split('\n')[0]);
		Kill(game, "Zombie01(Clone)", 4);
		Kill(game, "Zombie02(Clone)", 2);
		Assert.Contains("position=(10, 0, 0)", game.Do("tick 400", "show Player"));
		Kill(game, "Zombie01(Clone)", 4);
		Kill(game, "Zombie02(Clone)", 4);
		Assert.Contains("position=(4, 0, 2)", game.Do("tick 400", "show Player"));
		// Shooting the right sign picks the next way. The player then stays at (4, 0, 2) until the
		// left sign is also shot.
		game.Do("fire 5", "tick 5", "hit WayOnRight");
		Kill(game, "Zombie01(Clone)", 4);
		Kill(game, "Zombie02(Clone)", 2);
		Kill(game, "Zombie03(Clone)", 2);
		Assert.Contains("active=True", game.Show("Way01"));
		Assert.Contains("position=(4, 0, 2)", game.Do("tick 400", "show Player"));
		game.Do("fire 5", "tick 5", "hit WayOnLeft");
		Assert.Contains("position=(8, 0, 2)", game.Do("tick 400", "show Player"));
	}

	[Fact]
	public void HudFollowsTheGame()
	{
		using Game game = new Game();
		game.Start("Level2");
		Assert.Contains("HealthBar: HealthBar width=270", game.Do("tick", "show"));
		game.Until("HealthUI", "text=\"90\"", 400);
		// The bar is 270 wide at full health, and at 90 it is 270 × 0.9 = 243.
		Assert.Contains("HealthBar: HealthBar width=243", game.Do("tick 27", "show"));
		game.Quit();

		game.Start("GameOver");
		Assert.Contains("DeadScreen: DeadScreen alpha=0.005", game.Do("tick", "show"));
		// The dead screen's alpha goes up by 0.005 each frame: 0.005 after one frame and 0.05
		// after ten.
		Assert.Contains("DeadScreen: DeadScreen alpha=0.05", game.Do("tick 9", "show"));
	}

	[Fact]
	public void RunningOutOfHealthEndsTheGameAndKeepsTheBestKills()
	{
		using Game game = new Game();
		game.Start("Level2");
		// These four hits kill one zombie of the first wave, and the 1000 frames that follow end
		// the game.
		game.Do("tick 10", "fire 20", "tick 20", "hit Zombie01(Clone)", "hit Zombie01(Clone)", "hit Zombie01(Clone)", "hit Zombie01(Clone)");
		string shown = game.Do("tick 1000", "show");
		Assert.Contains("GameOver timeScale=1", shown);
		Assert.Contains("KilledUI: 1", shown);
		Assert.Contains("BestKilledUI: 1", shown);
		shown = game.Do("click PlayButton", "tick", "show");
		Assert.Contains("HealthUI: 100", shown);
		Assert.Contains("KilledUI: 0", shown);
		shown = game.Do("tick 1000", "show");
		Assert.Contains("GameOver timeScale=1", shown);
		Assert.Contains("KilledUI: 0", shown);
		// A later run with no kills leaves the best at 1.
		Assert.Contains("BestKilledUI: 1", shown);
		game.Quit();

		game.Start("MainMenu");
		// After a restart the Rank scene still shows 1, so the best was saved.
		Assert.Contains("BestKilledUI: 1", game.Do("tick", "click RankButton", "tick", "show"));
	}
}

// The game's scenes as the host builds them, in place of the engine's scene files: the objects,
// names, tags, fields and components that the scripts look up or use. Textures and clips are blank
// placeholders named after their field; positions are the host's own.
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Engine.LoadLevel calls Build through Engine.build after clearing the previous scene's objects.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Only these names are accepted as a start scene; Build given any other name creates nothing.
	/// </summary>
	public static readonly string[] names = { "SiteLock", "MainMenu", "Store", "Level2", "GameOver", "Rank" };

	public static void Build(string name)
	{
		if (name == "SiteLock")
		{
			GameObject hostlink = Obj("HostLink");
			// The site-lock script writes through hostlink to the GUIText on its own object.
			Add<CheckURLScreen>(hostlink).hostlink = hostlink.AddComponent<GUIText>();
		}
		else if (name == "MainMenu")
		{
			Add<LoadData>(Obj("Data"));
			Add<StartSceneoutOfGamePlay>(Obj("Scene"));
			// Each button gets a GUITexture, an AudioSource, its script and ButtonHover.
			Button<ToGamePlay>("PlayButton");
			Button<ToStore>("StoreButton");
			Button<ToRank>("RankButton");
			// Board makes a new InstructionBoard whose cancel button points back to it.
			Button<ToInstruction>("InstructionButton").instructionBoard = Board();
			Button<ToPrineDor>("PrineDorLogo");
			Sound();
		}
		else if (name == "Store")
		{
			Add<LoadData>(Obj("Data"));
			Add<StartSceneoutOfGamePlay>(Obj("Scene"));
			Label<MoneyUI>("MoneyUI");
			Button<ArrowStore>("LeftArrow");
			Button<ArrowStore>("RightArrow");
			// The same five model objects are shared by every GunsRoll and by GunsChoose.gun.
			GameObject[] models = Models();
			foreach (GameObject model in models)
			{
				Add<GunsRoll>(model);
			}
			Add<GunsChoose>(Obj("GunsChoose")).gun = models;
			// GunName carries only a GUIText, which is handed to CostGuns as gunName.
			Label<CostGuns>("CostGun").gunName = Obj("GunName").AddComponent<GUIText>();
			Gui<BuyGun>("BuyButton");
			Label<CostUpGun>("CostUpGun");
			Gui<UpGun>("PlusGun");
			// Together with the loop below, Store gets four objects each named Lv1 to Lv5. Only
			// the tag tells them apart: the gun stars keep the default tag, the others are tagged
			// HealthStar, RestoreStar or ArmorStar.
			for (int i = 1; i <= 5; i++)
			{
				Gui<StarGun>("Lv" + i);
			}
			foreach (string part in new[] { "Health", "Restore", "Armor" })
			{
				Label<CostUpCharacter>("CostUp" + part);
				Gui<UpCharacter>("Plus" + part);
				for (int i = 1; i <= 5; i++)
				{
					Gui<StarCharacter>("Lv" + i).gameObject.tag = part + "Star";
				}
			}
			Button<ResetData>("ResetButton");
			Button<ToMenu>("MenuButton");
			Button<ToGamePlay>("PlayButton");
		}
		else if (name == "Level2")
		{
			// Grid indices 0–3 go to the dead ends, 4–7 to the turn points and 8–25 to the
			// crossings. Cross01, at index 8, lands at x = 8 % 6 * 2 = 4, z = 8 / 6 * 2 = 2.
			GameObject[] deadEnd = Points("DeadEnd", 4, 0);
			GameObject[] turnPoint = Points("Point", 4, 4);
			GameObject[] crossPoint = Points("Cross", 18, 8);
			// Thirty-three spawn points sit in three rows of eleven, with x from -5 to 5 and z at
			// -3, -4 and -5. For k = 12, Spawn13 is at x = 12 % 11 - 5 = -4, z = -3 - 12 / 11 =
			// -4.
			GameObject[] spawnPoint = Enumerable.Range(0, 33).Select(k => Obj("Spawn" + (k + 1).ToString("00"), new Vector3(k % 11 - 5, 0, -3 - k / 11))).ToArray();
			// Blood is kept out of the scene and given a one-second timed destroy.
			GameObject blood = Prefab("Blood");
			blood.AddComponent<GUITexture>().texture = new Texture2D { name = "blood" };
			Add<destroyThisTimed>(blood).destroyTime = 1;
			// The player starts on DeadEnd01, at grid index 0, which is the origin.
			GameObject player = Obj("Player", deadEnd[0].transform.position);
			player.tag = "Player";
			player.AddComponent<NavMeshAgent>();
			MoveMove move = Add<MoveMove>(player);
			move.turnPoint = turnPoint;
			move.crossPoint = crossPoint;
			move.deadEnd = deadEnd;
			move.spawnPointList = spawnPoint;
			// spawnPoints starts as four empty slots.
			move.spawnPoints = new GameObject[4];
			// Ten zombie objects are built, each kept out of the scene and each given the same
			// Blood object.
			move.zombie = Enumerable.Range(1, 10).Select(i => Zombie("Zombie0" + i, blood)).ToArray();

			GameObject gun = Obj("Gun");
			gun.AddComponent<AudioSource>();
			Shooting shooting = Add<Shooting>(gun);
			// The five bullet objects are tagged Bullet, the tag the hit command looks for among
			// instantiated objects.
			shooting.bullets = Enumerable.Range(1, 5).Select(i => Bullet("Bullet" + i)).ToArray();
			// Models builds a fresh set of five guns; index 4, Bazoka, becomes Rocket's parent.
			shooting.gunList = Models();
			shooting.muzzleFlashList = Enumerable.Range(1, 5).Select(i => Obj("MuzzleFlash" + i)).ToArray();
			shooting.rocket = Obj("Rocket", default, shooting.gunList[4]);
			shooting.gunSound = Enumerable.Range(1, 5).Select(i => new AudioClip { name = "gunSound" + i }).ToArray();
			// Each of these arrays holds one zero per gun.
			shooting.gunPosZ = new float[5];
			shooting.gunPosY = new float[5];
			shooting.gunRotX = new float[5];
			// The four crosshair pieces sit 0.01 off the screen centre at 0.5, 0.5.
			Gui<gunCrosshair>("CrosshairLeft").transform.position = new Vector3(0.49F, 0.5F, 0);
			Gui<gunCrosshair>("CrosshairRight").transform.position = new Vector3(0.51F, 0.5F, 0);
			Gui<gunCrosshair>("CrosshairUp").transform.position = new Vector3(0.5F, 0.51F, 0);
			Gui<gunCrosshair>("CrosshairDown").transform.position = new Vector3(0.5F, 0.49F, 0);

			// A width of 270 is what the show command prints for the health bar.
			Gui<HealthBar>("HealthBar").guiTexture.pixelInset = new Rect { width = 270 };
			Label<HealthUI>("HealthUI");
			Label<KilledUI>("KilledUI");
			Label<MoneyUI>("MoneyUI");
			Label<Ammo>("Ammo");
			Add<ToGameOver>(Obj("ToGameOver"));
			// PauseMenu is the parent of ResumeButton, whose Resume script gets a board of its
			// own.
			GameObject pauseMenu = Obj("PauseMenu", new Vector3(0, 1, 30));
			Button<Resume>("ResumeButton", pauseMenu).instructionBoard = Board();
			Button<ToPauseMenu>("PauseButton");
			// There are eighteen Way objects, one per crossing point, and each starts inactive.
			Add<ChoseWayActive>(Obj("ChoseWay")).choseWayList = Enumerable.Range(1, 18).Select(i => Way("Way" + i.ToString("00"))).ToArray();
			Sound();
		}
		else if (name == "GameOver")
		{
			Label<KilledUI>("KilledUI");
			Label<BestKilledUI>("BestKilledUI");
			Gui<DeadScreen>("DeadScreen");
			Add<StartSceneoutOfGamePlay>(Obj("Scene"));
			Button<ToMenu>("MenuButton");
			Button<ToGamePlay>("PlayButton");
		}
		else if (name == "Rank")
		{
			Label<BestKilledUI>("BestKilledUI");
			Add<StartSceneoutOfGamePlay>(Obj("Scene"));
			Button<ToMenu>("MenuButton");
		}
	}

	private static GameObject Obj(string name, Vector3 position = default, GameObject parent = null)
	{
		// Position is set before parent, so it is the position at the time the object is attached;
		// with no parent the object stays at the root.
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = position;
		gameObject.transform.parent = parent == null ? null : parent.transform;
		return gameObject;
	}

	// An object kept outside the scene, for Instantiate to copy.
	private static GameObject Prefab(string name)
	{
		GameObject gameObject = new GameObject(name);
		Engine.objects.Remove(gameObject);
		return gameObject;
	}

	// Adds the script with a placeholder in each texture and clip field left empty.
	private static T Add<T>(GameObject gameObject) where T : Component, new()
	{
		T component = gameObject.AddComponent<T>();
		// GetFields returns only public instance fields; a field the script already filled is
		// kept, and each placeholder is named after its field.
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(Texture2D) && field.GetValue(component) == null)
			{
				field.SetValue(component, new Texture2D { name = field.Name });
			}
			else if (field.FieldType == typeof(AudioClip) && field.GetValue(component) == null)
			{
				field.SetValue(component, new AudioClip { name = field.Name });
			}
		}
		return component;
	}

	private static T Label<T>(string name) where T : Component, new()
	{
		// A label is an object holding a GUIText and the given script.
		GameObject gameObject = Obj(name);
		gameObject.AddComponent<GUIText>();
		return Add<T>(gameObject);
	}

	private static T Gui<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject gameObject = Obj(name, default, parent);
		// The texture takes the object's name, which is what show prints for it.
		gameObject.AddComponent<GUITexture>().texture = new Texture2D { name = name };
		gameObject.AddComponent<AudioSource>();
		return Add<T>(gameObject);
	}

	private static T Button<T>(string name, GameObject parent = null) where T : Component, new()
	{
		T component = Gui<T>(name, parent);
		// ButtonHover goes on the same object as the button's own script.
		Add<ButtonHover>(component.gameObject);
		return component;
	}

	private static GameObject Board()
	{
		// The board sits at (0, 2, 1) and holds its own CancelButton as a child.
		GameObject board = Obj("InstructionBoard", new Vector3(0, 2, 1));
		board.AddComponent<GUITexture>().texture = new Texture2D { name = "instructionBoard" };
		Button<CancelInstruction>("CancelButton", board).instructionBoard = board;
		return board;
	}

	private static void Sound()
	{
		Gui<SoundOnOff>("SoundButton");
		GameObject music = Obj("Music");
		music.AddComponent<AudioSource>();
		Add<SoundMain>(music);
	}

	private static GameObject[] Models()
	{
		// Each call makes five new gun objects, all at the same offset.
		return new[] { "Beats_1911", "Colt_45", "AK_47", "Shootgun", "Bazoka" }.Select(name => Obj(name, new Vector3(0.3F, -0.3F, 0.6F))).ToArray();
	}

	// Route points on a grid two units apart, so that each can be walked to in a straight line.
	private static GameObject[] Points(string prefix, int count, int first)
	{
		return Enumerable.Range(0, count).Select(i => Obj(prefix + (i + 1).ToString("00"), new Vector3((first + i) % 6 * 2, 0, (first + i) / 6 * 2))).ToArray();
	}

	private static GameObject Zombie(string name, GameObject blood)
	{
		GameObject zombie = Prefab(name);
		// The Zombie script's anim field is set to this same Animator.
		zombie.AddComponent<NavMeshAgent>();
		Animator anim = zombie.AddComponent<Animator>();
		zombie.AddComponent<AudioSource>();
		Add<EnemyMove>(zombie).bloodOverlay = blood;
		Add<Zombie>(zombie).anim = anim;
		return zombie;
	}

	private static GameObject Bullet(string name)
	{
		GameObject bullet = Prefab(name);
		bullet.tag = "Bullet";
		// Bullets get a two-second timed destroy.
		Add<destroyThisTimed>(bullet).destroyTime = 2;
		return bullet;
	}

	// A crossing's two signs under one parent, hidden until ChoseWayActive shows them.
	private static GameObject Way(string name)
	{
		GameObject way = Obj(name);
		// The way is made inactive before its two sign children are added.
		way.active = false;
		Add<WayOnLeft>(Obj("WayOnLeft", default, way));
		Add<WayOnRight>(Obj("WayOnRight", default, way));
		return way;
	}
}

// The host's scenes, in build order, made in code with the game's own components: Main_menu,
// main (the level menu) and Level_01 to Level_04. GUI rects are laid out on the 1280x800 screen.
using RAIN.Core;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The order of these calls sets the build indices that LoadLevel and the tests use: Main_menu
	/// 0, main 1, and Level_01 to Level_04 at 2 to 5. All four levels share one builder, so they
	/// hold the same objects.
	/// </summary>
	public static void Register ()
	{
		PlayerLoop.AddScene ("Main_menu", MainMenu);
		PlayerLoop.AddScene ("main", LevelMenu);
		for (int i = 1; i <= 4; i++)
			PlayerLoop.AddScene ("Level_0" + i, Level);
	}

	/// <summary>
	/// Only the name is set. The GUI stub records a control under its style name when its text is
	/// blank, which is how the tests find labels such as panel.
	/// </summary>
	static GUIStyle Style (string name)
	{
		GUIStyle s = new GUIStyle ();
		s.name = name;
		return s;
	}

	static Texture2D Art (string name)
	{
		Texture2D t = new Texture2D ();
		t.name = name;
		return t;
	}

	static T Add<T> (string name, Vector3 position) where T : Component, new()
	{
		GameObject g = new GameObject (name);
		g.transform.position = position;
		return g.AddComponent<T> ();
	}

	static void MainMenu ()
	{
		guiScript menu = new GameObject ("Menu").AddComponent<guiScript> ();
		menu.backgrnd = Art ("backgrnd");
		menu.backgrndR = new Rect (0, 0, 1280, 800);
		menu.panel1Text = Art ("title");
		menu.panel1R = new Rect (340, 40, 600, 140);
		menu.panelText = Art ("panel");
		menu.panelR = new Rect (440, 200, 400, 420);
		menu.NewGame = Style ("NewGame");
		// Each rect passes through GUI.matrix before it is hit-tested, so while that matrix is the
		// identity a click at the centre (640, 290) presses NewGame.
		menu.NewGameR = new Rect (540, 250, 200, 80);
		menu.Sound = Style ("Sound");
		menu.SoundR = new Rect (540, 370, 200, 80);
		menu.Quits = Style ("Quit");
		menu.QuitR = new Rect (540, 490, 200, 80);
	}

	/// <summary>The level buttons stand 10 units in front of the camera, 4 apart: on the screen at
	/// x 224, 501, 779 and 1056, y 400.</summary>
	static void LevelMenu ()
	{
		// The camera sits at the origin looking along +z with a 60 degree field of view, so a
		// click on the screen becomes a ray toward the buttons.
		Add<Camera> ("Main Camera", Vector3.zero);
		GameObject[] open = new GameObject[4], locked = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// x runs -6, -2, 2, 6. For -6 the ray slope is -0.6, and -0.6 / (tan 30° × 1280/800) ≈
			// -0.65, giving pixel 640 × (1 - 0.65) ≈ 224.
			Vector3 at = new Vector3 (-6 + 4 * i, 0, 10);
			// Only the unlocked button carries a Collider, and it starts inactive. Raycast skips
			// inactive objects, so a level can be clicked only after its button is switched on,
			// and a click on a locked marker hits nothing.
			open[i] = Add<Collider> ("Level0" + (i + 1) + "_button", at).gameObject;
			open[i].SetActive (false);
			locked[i] = new GameObject ("Level0" + (i + 1) + "_locked");
			locked[i].transform.position = at;
		}
		MenuLevelLock1 menu = new GameObject ("LevelMenu").AddComponent<MenuLevelLock1> ();
		menu.level1Unlocked = open[0];
		menu.level1Locked = locked[0];
		menu.level2Unlocked = open[1];
		menu.level2Locked = locked[1];
		menu.level3Unlocked = open[2];
		menu.level3Locked = locked[2];
		menu.level4Unlocked = open[3];
		menu.level4Locked = locked[3];
		menu.backgrnd = Art ("levels");
		menu.backgrndR = new Rect (0, 0, 1280, 800);
		menu.Back2s = Style ("Back");
		menu.Back2r = new Rect (40, 680, 160, 80);
		menu.Back1s = Style ("Back1");
		menu.Back1r = new Rect (1080, 680, 160, 80);
	}

	static void Level ()
	{
		GameObject bullet = PlayerLoop.Prefab ("bullet");
		bullet.AddComponent<bulletmovement> ();
		GameObject flash = PlayerLoop.Prefab ("MuzzleFlash");

		GameObject master = new GameObject ("Master");
		masterObject1 score = master.AddComponent<masterObject1> ();
		// The game-over test sees the fail panel only between 179.9 and 180.1 seconds of play.
		score.myTimer = 180;
		score.font = Style ("font");
		score.backS = Style ("panel");
		score.backR = new Rect (340, 150, 600, 500);
		score.MainMenuS = Style ("MainMenu");
		score.MainMenuR = new Rect (420, 450, 200, 80);
		score.RestartS = Style ("Restart");
		score.RestartR = new Rect (660, 450, 200, 80);
		levelCompleteGui complete = master.AddComponent<levelCompleteGui> ();
		complete.backS = Style ("complete");
		complete.backR = score.backR;
		complete.MainMenuS = score.MainMenuS;
		complete.MainMenuR = new Rect (370, 450, 160, 80);
		complete.RestartS = score.RestartS;
		complete.RestartR = new Rect (560, 450, 160, 80);
		complete.NextS = Style ("Next");
		complete.NextR = new Rect (750, 450, 160, 80);
		PauseG pause = master.AddComponent<PauseG> ();
		pause.pause_btn = Style ("pause");
		pause.pause_btnR = new Rect (1170, 20, 90, 90);
		pause.guiBox = Style ("box");
		pause.guiBoxR = new Rect (240, 80, 800, 640);
		pause.MissionDesc = Style ("brief");
		pause.MissionDescR = new Rect (280, 140, 720, 380);
		pause.resume = Style ("resume");
		pause.resumeR = new Rect (280, 560, 220, 80);
		pause.restart = Style ("restart");
		pause.restartR = new Rect (530, 560, 220, 80);
		pause.MainMenu = Style ("exit");
		pause.MainMenuR = new Rect (780, 560, 220, 80);

		// This object is both the touch input and the transform that the gun, the tower and the
		// spawner are given as target. The touch stick and zone arrays index from 0, so a stick
		// index above 0 or a zone index above 4 throws IndexOutOfRangeException.
		TouchController ctrl = Add<TouchController> ("CF-FPP", Vector3.zero);
		ctrl.sticks = new TouchStick[] { new TouchStick () };
		ctrl.touchZones = new TouchZone[] { new TouchZone (), new TouchZone (), new TouchZone (), new TouchZone (), new TouchZone () };
		ctrl.gameObject.AddComponent<testdamage> ().ctrl = ctrl;
		Transform player = ctrl.transform;

		// The tests make the enemy's gun fire by setting the Shoot item of this rig's working
		// memory.
		Transform enemy = Add<AIRig> ("Enemy", new Vector3 (0, 0, 30)).transform;
		bulletInstantiate gun = Add<bulletInstantiate> ("EnemyGun", new Vector3 (0, 1.5f, 30));
		// Parenting ties the gun's active state to the enemy's. With the stub Transform, the gun's
		// position does not follow the enemy's.
		gun.transform.parent = enemy;
		gun.bullet = bullet;
		gun.muzzelFlash = flash;
		gun.gameObject.AddComponent<lookPlayer> ().target1 = player;

		bulletMuzzel tower = Add<bulletMuzzel> ("Watchtower", new Vector3 (0, 10, 15));
		tower.bullet = bullet;
		tower.muzzelFlash = flash;
		tower.Target = player;

		soldierInstantiate soldiers = Add<soldierInstantiate> ("SoldierSpawner", new Vector3 (10, 0, 40));
		// Instantiating this component clones the whole prefab object and returns the clone's
		// Rigidbody.
		soldiers.prefabSoldier = PlayerLoop.Prefab ("Soldier").AddComponent<Rigidbody> ();
		soldiers.target = player;
		soldiers.no = true;

		Add<spawn> ("MarineSpawn", new Vector3 (-10, 0, 40));
		Add<rotate> ("Radar", new Vector3 (0, 12, 50));
	}
}

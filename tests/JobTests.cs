// One test for each thing a player does in the game, driving the host's scenes through the
// player loop as Play does.
using System.Linq;
using RAIN.Core;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The tests share the engine's statics (objects, PlayerPrefs, Time.timeScale and the scripts'
/// static flags), so each test sets what it reads, and the assembly attribute keeps them from
/// running at the same time.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Registers once per run. AddScene appends, so a second call would add the six scenes again at
	/// indices 6 to 11.
	/// </summary>
	static JobTests ()
	{
		Scenes.Register ();
	}

	/// <summary>Loads the scene at a build index and runs its first frame.</summary>
	static void Open (int index)
	{
		// Pausing and game over leave timeScale at 0, and loading a scene does not reset it, so
		// without this line every later frame would have a deltaTime of 0.
		Time.timeScale = 1;
		PlayerLoop.Load (index);
		PlayerLoop.Frame ();
	}

	static void Run (float seconds)
	{
		// Rounding rather than truncating matters here: 0.26 / 0.02 can come out just under 13 in
		// floats. For example, 179.9 s gives 8995 frames.
		for (int i = (int)System.Math.Round (seconds / PlayerLoop.step); i > 0; i--)
			PlayerLoop.Frame ();
	}

	static bool Drawn (string label)
	{
		return PlayerLoop.drawn.Any (d => d.Key.Contains ("\"" + label));
	}

	/// <summary>Clicks the middle of the button drawn with that label; true when a scene was loaded.</summary>
	static bool Press (string label)
	{
		// Uses the rects drawn in the last frame. First throws, failing the test, when no such
		// button was drawn. NewGame at (540, 250, 200, 80) is clicked at (640, 290).
		Rect r = PlayerLoop.drawn.First (d => d.Key == "Button \"" + label + "\"").Value;
		PlayerLoop.Click (r.x + r.width / 2, r.y + r.height / 2);
		return PlayerLoop.Frame ();
	}

	static int Count (string name)
	{
		return PlayerLoop.objects.Count (g => g.name == name);
	}

	static void Send (string message, int times)
	{
		for (int i = 0; i < times; i++)
			GameObject.Find ("Master").SendMessage (message);
		PlayerLoop.Frame ();
	}

	[Fact]
	public void MainMenu ()
	{
		PlayerLoop.log.Clear ();
		Open (0);
		Assert.Contains ("Heyzap started for YOUR_HEYZAP_PUBLISHER_ID", PlayerLoop.log);
		Assert.True (Press ("NewGame"));
		Assert.Equal ("main", Application.loadedLevelName);
		Open (0);
		Press ("Sound");
		Assert.Equal ("http://www.google.com", PlayerLoop.url);
		Press ("Quit");
		Assert.True (PlayerLoop.quit);
		// The flag is set for a single frame and cleared again, so the other tests see the menu as
		// usual.
		QuitGame.isQuit = true;
		PlayerLoop.Frame ();
		QuitGame.isQuit = false;
		Assert.Empty (PlayerLoop.drawn);
	}

	[Fact]
	public void LevelMenu ()
	{
		// With SavedLevel 0, only the first level's button can be hit. A click at 501 loads
		// nothing, while one at 224 loads Level_01.
		PlayerPrefs.SetInt ("SavedLevel", 0);
		Open (1);
		PlayerLoop.Click (501, 400);
		Assert.False (PlayerLoop.Frame ());
		PlayerLoop.Click (224, 400);
		Assert.True (PlayerLoop.Frame ());
		Assert.Equal ("Level_01", Application.loadedLevelName);
		PlayerPrefs.SetInt ("SavedLevel", 2);
		Open (1);
		PlayerLoop.Click (779, 400);
		PlayerLoop.Frame ();
		Assert.Equal ("Level_03", Application.loadedLevelName);
		Open (1);
		Press ("Back");
		Assert.Equal ("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPlayAndScore ()
	{
		PlayerPrefs.SetInt ("SavedLevel", 0);
		// totalScore keeps growing in the shared PlayerPrefs, so the check compares against the
		// value read here.
		int total = PlayerPrefs.GetInt ("totalScore");
		Open (2);
		Send ("IncScore", 10);
		Assert.True (Drawn ("Score: 1000") && Drawn ("Killed: 10") && Drawn ("Enimes: 10"));
		Assert.True (levelCompleteGui.isComplete);
		Assert.Equal (total + 1000, PlayerPrefs.GetInt ("totalScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SavedLevel"));
		Open (3);
		// Level_02 needs 14 kills: 13 leave it unfinished, and the 14th completes it.
		Send ("IncScore", 13);
		Assert.False (levelCompleteGui.isComplete);
		Send ("IncScore", 1);
		Assert.True (levelCompleteGui.isComplete);
	}

	[Fact]
	public void GameOver ()
	{
		// Opening the main menu first starts Heyzap. The Heyzap stub has an interstitial available
		// only after that, whatever order the tests run in.
		Open (0);
		Open (2);
		PlayerLoop.log.Clear ();
		// 8995 frames leave the 180 s timer just short, and the next ten frames cross it.
		Run (179.9f);
		Assert.False (Drawn ("Restart"));
		Run (0.2f);
		Assert.True (Drawn ("panel") && Drawn ("MainMenu") && Drawn ("Restart"));
		Assert.False (Drawn ("pause"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("AdMob interstitial loaded", PlayerLoop.log);
		Run (1);
		Assert.Single (PlayerLoop.log, "Heyzap interstitial shown");
	}

	[Fact]
	public void LowHealth ()
	{
		Open (2);
		// A single playerhealth message is enough to bring up the fail panel, which here is drawn
		// with the menu button.
		Send ("playerhealth", 1);
		Assert.True (Drawn ("panel") && Drawn ("menu") && Drawn ("Restart"));
		Assert.Equal (0, Time.timeScale);
	}

	/// <summary>Runs the scene's first frame, then completes it.</summary>
	static void Complete ()
	{
		// The flag is set only after the first frame, so the scene's Start has already run before
		// the completion panel is drawn.
		PlayerLoop.Frame ();
		levelCompleteGui.isComplete = true;
		PlayerLoop.Frame ();
	}

	[Fact]
	public void LevelComplete ()
	{
		PlayerLoop.Load (3);
		Complete ();
		Assert.True (Drawn ("complete"));
		Assert.True (Press ("Next"));
		Assert.Equal (4, Application.loadedLevel);
		Complete ();
		Assert.True (Press ("Restart"));
		Assert.Equal (4, Application.loadedLevel);
		Complete ();
		Press ("MainMenu");
		Assert.Equal ("Main_menu", Application.loadedLevelName);
		// Level_04 is the last scene, so no Next button is drawn, and completing it leaves
		// SavedLevel at 4.
		PlayerLoop.Load (5);
		Complete ();
		Assert.True (Drawn ("Restart") && !Drawn ("Next"));
		Assert.Equal (4, PlayerPrefs.GetInt ("SavedLevel"));
	}

	[Fact]
	public void Pause ()
	{
		Open (2);
		Press ("pause");
		PlayerLoop.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.Null (GameObject.Find ("CF-FPP"));
		Assert.True (Drawn ("Mission: 01 Objective\n\nDifficulty: Easy"));
		Press ("Resume Mission");
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (GameObject.Find ("CF-FPP"));
		PlayerLoop.Frame ();
		Press ("pause");
		PlayerLoop.Frame ();
		Assert.True (Press ("Start Again"));
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (GameObject.Find ("CF-FPP"));
		PlayerLoop.Frame ();
		Press ("pause");
		PlayerLoop.Frame ();
		Assert.True (Press ("Exit"));
		Assert.Equal ("Main_menu", Application.loadedLevelName);
		PlayerLoop.Load (2);
		Hide ("CF-FPP");
		PlayerLoop.Frame ();
		Press ("pause");
		PlayerLoop.Frame ();
		Press ("Resume Mission");
		Assert.Equal (1, Time.timeScale);
	}

	static void Hide (string name)
	{
		GameObject.Find (name).SetActive (false);
	}

	[Fact]
	public void EnemyFire ()
	{
		Open (2);
		// Hidden so that only the enemy gun's clones are counted, since the tower uses the same
		// prefabs.
		Hide ("Watchtower");
		GameObject.Find ("Enemy").GetComponent<AIRig> ().AI.WorkingMemory.SetItem ("Shoot", true);
		// 52 frames give four shots. Once Shoot is cleared, a further second adds no muzzle flash.
		Run (1.04f);
		Assert.Equal (4, Count ("bullet(Clone)"));
		Assert.Equal (4, Count ("MuzzleFlash(Clone)"));
		GameObject.Find ("Enemy").GetComponent<AIRig> ().AI.WorkingMemory.SetItem ("Shoot", false);
		Run (1);
		Assert.Equal (4, Count ("MuzzleFlash(Clone)"));
	}

	[Fact]
	public void Watchtower ()
	{
		Open (2);
		Run (1.04f);
		Assert.Equal (4, Count ("MuzzleFlash(Clone)"));
		// Placed level with the tower and 21.5 units from it along -z. From here the tower fires
		// no more during the next second.
		GameObject.Find ("CF-FPP").transform.position = new Vector3 (0, 10, -6.5f);
		Run (1);
		Assert.Equal (4, Count ("MuzzleFlash(Clone)"));
	}

	[Fact]
	public void BulletFlight ()
	{
		Open (2);
		// After 13 frames one tower bullet exists. Hiding the tower stops new shots, so that
		// bullet is the only one tracked and counted.
		Run (0.26f);
		Hide ("Watchtower");
		PlayerLoop.Frame ();
		Transform bullet = GameObject.Find ("bullet(Clone)").transform;
		Vector3 start = bullet.position;
		Run (1);
		// Precision 0 compares after rounding to whole units: the bullet covers 100 units in one
		// second, along its own forward.
		Assert.Equal (100, Vector3.Distance (start, bullet.position), 0);
		Assert.Equal (1, Vector3.Dot ((bullet.position - start).normalized, bullet.rotation * Vector3.forward), 3);
		Run (1.9f);
		Assert.Equal (1, Count ("bullet(Clone)"));
		Run (0.2f);
		Assert.Equal (0, Count ("bullet(Clone)"));
	}

	[Fact]
	public void SoldierWaves ()
	{
		Open (2);
		// The first soldier appears between 44.9 and 45.1 s, then one every 13 s, giving 7 by 45 +
		// 6 × 13 = 123 s.
		Run (44.9f);
		Assert.Equal (0, Count ("Soldier(Clone)"));
		Run (0.2f);
		Assert.Equal (1, Count ("Soldier(Clone)"));
		Run (13);
		Assert.Equal (2, Count ("Soldier(Clone)"));
		Run (13 * 6);
		Assert.Equal (7, Count ("Soldier(Clone)"));
		Assert.Equal (GameObject.Find ("SoldierSpawner").transform.position, GameObject.Find ("Soldier(Clone)").transform.position);
	}

	[Fact]
	public void MarineSpawn ()
	{
		Open (2);
		Assert.Equal (GameObject.Find ("MarineSpawn").transform.position, GameObject.Find ("Marine(Clone)").transform.position);
	}

	[Fact]
	public void TurningAndAiming ()
	{
		Open (2);
		Transform radar = GameObject.Find ("Radar").transform;
		Vector3 before = radar.rotation * Vector3.forward;
		Run (1);
		Vector3 after = radar.rotation * Vector3.forward;
		// cos 10° means the radar turned 10 degrees in one second, and a y of 0 shows its facing
		// stayed level.
		Assert.Equal (System.Math.Cos (10 * System.Math.PI / 180), Vector3.Dot (before, after), 3);
		Assert.Equal (0, after.y, 3);
		Transform gun = GameObject.Find ("EnemyGun").transform;
		Vector3 toPlayer = (GameObject.Find ("CF-FPP").transform.position - gun.position).normalized;
		Assert.Equal (1, Vector3.Dot (toPlayer, gun.rotation * Vector3.forward), 4);
	}

	[Fact]
	public void TouchPolling ()
	{
		Open (2);
		TouchController ctrl = GameObject.Find ("CF-FPP").GetComponent<TouchController> ();
		// Every stick and zone reports pressed and tapped so that each input branch runs. Then the
		// controller reference is cleared, and no logged line may start with Error, the prefix
		// Call gives to thrown exceptions.
		ctrl.sticks[0].pressed = true;
		foreach (TouchZone z in ctrl.touchZones)
			z.uniPressed = z.justUniPressed = z.justTapped = z.justDoubleTapped = true;
		PlayerLoop.log.Clear ();
		PlayerLoop.Frame ();
		ctrl.gameObject.GetComponent<testdamage> ().ctrl = null;
		PlayerLoop.Frame ();
		Assert.DoesNotContain (PlayerLoop.log, l => l.StartsWith ("Error"));
	}
}

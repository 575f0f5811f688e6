using UnityEngine;
using RAIN.Entities.Aspects;
using RAIN.Core;
using GoogleMobileAds.Api;

/// <summary>
/// Pause overlay drawn with immediate-mode GUI; while paused it freezes time, hides the object
/// found as "CF-FPP" and shows the briefing for the loaded scene.
/// </summary>
public class PauseG : MonoBehaviour
{
	
	
	public GUIStyle guiBox;
	public Rect guiBoxR;


	public GUIStyle MissionDesc;
	public Rect MissionDescR;

	
	public GUIStyle pause_btn;
	public Rect pause_btnR;


	public GUIStyle resume;
	public Rect resumeR;

	public GUIStyle restart;
	public Rect restartR;

	public GUIStyle MainMenu;
	public Rect MainMenuR;

	private GameObject control;
		
	public bool isPaused;
	/// <summary>
	/// Layout is authored for a 1280x800 screen and scaled to the real one in OnGUI.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;

	private string M1Brief = "Difficulty: Easy\n\nAlright Lieutenant! This is the start of your Campaign. Your first mission's objective is to attack at the Enemy Basecamp at midnight. Mission will be completed once you take all the soldiers down.\n\nOver and Out\nCaptain.";
	private string M2Brief = "Difficulty: Medium\n\nWell Done LT.! Good work out there. Everything is going according to the plan. Your Second mission's objective is to take down the enemy's soldiers to gain access inside the Basecamp.\n\nOver and Out\nCaptain.";
	private string M3Brief = "Difficulty: Hard\n\nGreat Work LT.! You've successfully gained access of the Basecamp. Your third mission's objective is to infiltrate the Basecamp. Just be careful. Enemy have there soldiers appointed on top of the Watch Towers.\n\nOver and Out\nCaptain.";
	private string M4Brief = "Difficulty: Extreme\n\nGet out of the base camp ASAP. Sending you the coordinates to the secret passage way out of the base camp. This is the most difficult mission of your Campaign. Take care kid.\n\nOver and Out\nCaptain.";
	private string M5Brief = "Difficulty: Hard\n\nGetting out of the Base camp was not an easy job but you were able to do it very well. We're gonna drop you off at the Enemy Aircrafts Carrier. Take down all the enemies. This is the last mission of your Campaign.\n\nOver and Out\nCaptain.";

	
	private void Start ()
	{
		// Found by name once at start; renaming that object in the scene leaves this null, and
		// the pause screen then neither hides nor shows it.
		control = GameObject.Find("CF-FPP");

		isPaused = false;

	}
	
	
	private void OnGUI ()
	{
		// Negative depth draws this GUI above the other OnGUI scripts that use a higher depth.
		GUI.depth = -1000;
		// Per-axis scale, e.g. 1920x1080 gives 1.5 by 1.35, so the aspect ratio is stretched
		// rather than kept.
		float rx= Screen.width/native_width;
		float ry = Screen.height/native_height;

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));


		// The pause button and screen are hidden while any of the game-over, level-complete or
		// quit overlays is up.
		if (masterObject1.isover == false && levelCompleteGui.isComplete == false && QuitGame.isQuit == false)
			{
				
			
		
				
				
				
				if (isPaused == false) 
				{
					// draw the Menu button
					if (GUI.Button (pause_btnR,string.Empty, pause_btn))
					{
						isPaused = true;
						// Zero time scale stops Update timers that use deltaTime, but OnGUI keeps
						// running, so the buttons still work.
						Time.timeScale = 0;
						



					}
					
		
				}
					// otherwise we are guaranteed to be paused already, so draw the pause screen
					else 
					{
						if (control != null)
								{
									 control.SetActive(false);

								}
						
					
						
						// Reapplied every GUI pass so that anything setting time scale back to 1
						// while paused is overridden.
						Time.timeScale = 0;
					
						// draw the top level UI box		
						GUI.Box (guiBoxR, "Paused", guiBox);
						// draw the button to allow the player to resume, and if pressed resume the game
						if (GUI.Button (resumeR, "Resume Mission",resume))
						{	
						// Reactivation happens before time resumes, so the control object is back
						// in the same frame.
						if (control != null && control.activeInHierarchy == false)
								{
									 control.SetActive(true);
								}
							Time.timeScale = 1;
							isPaused = false;


							
						}
					
						// draw the button to restart the level
						if (GUI.Button (restartR, "Start Again",restart))
						{
							
							// Time scale persists across scene loads, so it is reset first or the
							// reloaded level would start frozen.
							Time.timeScale = 1;
							Application.LoadLevel (Application.loadedLevel);
							
						}
					
						// draw the button to quit to the menu level
						if (GUI.Button (MainMenuR, "Exit", MainMenu))
						{
							
							Time.timeScale = 1;
							Application.LoadLevel ("Main_menu");
							
						}
					

						// Briefings are keyed on scene names "Level_01" to "Level_05"; any other
						// scene name shows no briefing.
						if (Application.loadedLevelName == "Level_01" )
							GUI.Box (MissionDescR, "Mission: 01 Objective\n\n"+M1Brief+"", MissionDesc);

						if (Application.loadedLevelName == "Level_02" )
							GUI.Box (MissionDescR, "Mission: 02 Objective\n\n"+M2Brief+"", MissionDesc);
							
						if (Application.loadedLevelName == "Level_03" )
							GUI.Box (MissionDescR, "Mission: 03 Objective\n\n"+M3Brief+"", MissionDesc);

						if (Application.loadedLevelName == "Level_04" )
							GUI.Box (MissionDescR, "Mission: 04 Objective\n\n"+M4Brief+"", MissionDesc);
							
						if (Application.loadedLevelName == "Level_05" )
							GUI.Box (MissionDescR, "Mission: 05 Objective\n\n"+M5Brief+"", MissionDesc);
					
					
					}
			}
	}


		
}

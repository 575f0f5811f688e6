/*
 * Runs the in-level HUD, the countdown and the win and lose rules. Update counts myTimer down;
 * when it runs out, Update sets the static isover flag and offers a Heyzap interstitial once.
 * Update also sets the enemy count from the scene name. When the score reaches 100 per enemy, it
 * adds the score to the saved totalScore and sets levelCompleteGui.isComplete. OnGUI draws score,
 * kills and enemies, and shows a menu and restart panel when time is up, isover is set, or the
 * static healthbar flag is set. IncScore adds a kill; playerhealth raises the health panel.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class masterObject1 : MonoBehaviour {


	/// <summary>
	/// Static, so it outlives scene loads; Start resets it together with killed.
	/// </summary>
	private static int currentScore;

	public GUIStyle font;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	
	public GUIStyle RestartS;
	public Rect RestartR;
	

	public GUIStyle nextS;
	
	public GUIStyle Restart1S;
	public Rect Restart1R;
	public Rect NextR;

	public GUIStyle backS;
	public Rect backR;

	public int totalScore;
	public int temp;
	public int trmp1;
	public int Enemies;

	
	public GameObject Control;

	public bool isComplete;
	/// <summary>
	/// Static so that PauseG can read it and stop offering its pause button once the level is over.
	/// </summary>
	public static bool isover;
	public int counter;
	
	public int health;
	public static bool healthbar;
	public bool adToggle;

	public float offsetY=40;
	public float sizex=100;
	public float sizey=40;

	public float offsetY1=40;
	public float sizex1=300;
	public float sizey1=80;

	public float offsetY2=40;
	public float sizex2=300;
	public float sizey2=80;

	public float offsetY3=40;
	public float sizex3=300;
	public float sizey3=80;

	public float offsetY4=40;
	public float sizex4=300;
	public float sizey4=80;

	public float offsetY5=40;
	public float sizex5=300;
	public float sizey5=80;

	public float offsetY6=40;
	public float sizex6=300;
	public float sizey6=80;

	public float offsetY7=40;
	public float sizex7=300;
	public float sizey7=80;

	/// <summary>
	/// Level countdown in seconds; Start does not reset it, so it runs from the Inspector value, 25
	/// by default.
	/// </summary>
	public float myTimer = 25;



	private static int killed = 0;
	public bool score = true;

	private float native_width = 1280;
	private float native_height = 800;


	void Start () 
	{
		isover = false;
		adToggle = true;
		currentScore = 0;
		health = 100;
		healthbar = false;
		killed = 0;
	
	}
	

	void OnGUI ()
	{

		
		float rx= Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		// Positions are in native units, as the matrix scales them to the screen.
		GUI.Box (new Rect (native_width / 8 - sizex / 2, offsetY7, sizex7, sizey7), " ", font);
		// Horizontal centre is native_width / 7, about 182.9; with sizex 100 the box starts near
		// x=132.9.
		GUI.Box (new Rect (native_width / 7f  - sizex/2, offsetY, sizex, sizey), "Score: " + currentScore, font);
		GUI.Box (new Rect (native_width / 7f  - sizex3/2, offsetY3, sizex3, sizey3), "Killed: " + killed, font);
		GUI.Box (new Rect (native_width / 7f  - sizex3/2, offsetY4, sizex4, sizey4), "Enimes: " + Enemies, font);
		


		// The panel stays up because myTimer stops at or below zero and isover is cleared only by
		// Start on the next scene load.
		if (myTimer < 0 || isover == true) {
			AdmobAdds.Load_Interstitial();


			Time.timeScale = 0;
			
			GUI.Box (backR, string.Empty, backS);
			
			if (GUI.Button (MainMenuR, string.Empty, MainMenuS))
			{
			
				
				Application.LoadLevel ("Main_menu");
			
				
			}
			
			
			
			if (GUI.Button (RestartR, string.Empty, RestartS))
			{
				
				Application.LoadLevel (Application.loadedLevel);
			
			}
		
		
		}
						
				
		
		// A second lose panel using the same backR, MainMenuR and RestartR, so if both conditions
		// hold, both panels draw in the same place.
		if (healthbar ==true)
		{
			
			Time.timeScale = 0;
			
			GUI.Box (backR, string.Empty, backS);
			
			if (GUI.Button (MainMenuR, "menu", MainMenuS))
			{
				
				
				Application.LoadLevel ("Main_menu");
				
				
			}
			
			
			
			if (GUI.Button (RestartR, string.Empty, RestartS))
			{
				
				Application.LoadLevel (Application.loadedLevel);
				
			}
	
			
	}
	}

	void IncScore()
	{
		// Each kill is worth 100, so the win checks in Update compare against 100 times the enemy
		// count; 10 enemies give 1000.
		currentScore += 100;
		killed++;
	}
	
	void Update()
	{

		
	
		// The decrement stops at or below zero, so the timer can end slightly negative: 0.01 minus
		// a 0.02 second frame gives -0.01.
		if (myTimer > 0)
		{
			myTimer -= Time.deltaTime;

		
		}


		 if (myTimer <= 0 )
		 {
			
				Debug.Log ("Game Over");		
				isover = true;

				
				// Only the first frame after time runs out checks for an interstitial; if none is
				// available then, none is shown later.
				if (adToggle == true)
				{
					if (HZInterstitialAd.isAvailable ())
					{ //if available
						HZInterstitialAd.show (); //show ad
					}
					adToggle = false;
					
				
				}

		 }
	
		
			//Score

				if (Application.loadedLevelName == "Level_01") {
		Enemies = 10;
						// The comparison is exact, so the win fires only when the score is exactly
						// 1000; clearing score stops the total from being saved twice.
						if (currentScore == 1000 && score == true) {
								Time.timeScale = 0;
								// Adds this run's score to the running total in PlayerPrefs; a
								// missing key reads as 0.
								temp = PlayerPrefs.GetInt ("totalScore");
								temp = temp + currentScore;

								
										PlayerPrefs.SetInt ("totalScore", temp);
								
						
								levelCompleteGui.isComplete = true;
								score = false;

							
						}
			
			
			
				}//lvl001
		
		
			
				// Level_02 to Level_04 follow the same pattern with 14, 21 and 22 enemies, which
				// gives targets of 1400, 2100 and 2200.
				if (Application.loadedLevelName == "Level_02") {
			Enemies = 14;
						if (currentScore == 1400 && score == true) {
								Time.timeScale = 0;
			levelCompleteGui.isComplete = true;
								temp = PlayerPrefs.GetInt ("totalScore");
								temp = temp + currentScore;

								
										PlayerPrefs.SetInt ("totalScore", temp);
						
								score = false;
							
						}
			
				}//--level2
		
		
				if (Application.loadedLevelName == "Level_03") {
			Enemies = 21;
						if (currentScore == 2100 && score == true) {
								Time.timeScale = 0;
			levelCompleteGui.isComplete = true;
								temp = PlayerPrefs.GetInt ("totalScore");
								temp = temp + currentScore;

								
										PlayerPrefs.SetInt ("totalScore", temp);
						
								score = false;
							
						}
			
				}//--level3
		
		
		


				if (Application.loadedLevelName == "Level_04") {
			Enemies = 22;
						if (currentScore == 2200 && score == true) {
								Time.timeScale = 0;
			levelCompleteGui.isComplete = true;
								temp = PlayerPrefs.GetInt ("totalScore");
								temp = temp + currentScore;

								
										PlayerPrefs.SetInt ("totalScore", temp);
						
								score = false;
							
						}
						
				}
			
			
		
		
			
	}

	/// <summary>
	/// Sets the static flag that OnGUI reads; it stays set until Start runs on the next scene load.
	/// </summary>
	void playerhealth()
	{
		healthbar = true;
		
	}
	
}

/*
 * Shows the level-complete screen and saves progress. Other scripts set the static isComplete
 * flag, and Start clears it on each scene load. While the flag is set, OnGUI freezes time and
 * draws buttons for the main menu, a replay, and the next scene by build index, with the
 * next-scene button left out on Level_04. Update raises the saved SavedLevel key to the number of
 * the level just finished.
 */
using UnityEngine;

public class levelCompleteGui : MonoBehaviour 
{
	
	public GUIStyle backS;
	public Rect backR;

	public GUIStyle MainMenuS;
	public Rect MainMenuR;

	public GUIStyle RestartS;
	public Rect RestartR;

	public GUIStyle NextS;
	public Rect NextR;

	public float myTimer;

	/// <summary>
	/// Static so that masterObject1 and PauseG can set or read it without a reference; it outlives
	/// scene loads, so Start resets it.
	/// </summary>
	public static bool isComplete;

	
	private float native_width = 1280;
	private float native_height = 800;
	
	void Start()
	{

		isComplete = false;

		Time.timeScale = 1;

	

	}//start
	
	void OnGUI ()
	{
		
		float rx= Screen.width/native_width;
		float ry = Screen.height/native_height;
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.depth = -1000;
		
		if (isComplete == true) 
		{
			Time.timeScale = 0;
			GUI.Box (backR, string.Empty,backS);
			
			if (GUI.Button (MainMenuR, string.Empty, MainMenuS))
			{
				
				
				Application.LoadLevel ("Main_menu");
				
				
			}
			
			
			
			if (GUI.Button (RestartR, string.Empty,RestartS))
			{	
				
				Application.LoadLevel (Application.loadedLevel);
				
			}
			
			
			if(Application.loadedLevelName.Equals("Level_04") == false)
			{
				if (GUI.Button(NextR,string.Empty,NextS))
				{
					
					// The next level is the next build index, so the build order must follow the
					// level order; from index 2 this loads index 3.
					Application.LoadLevel (Application.loadedLevel+1);
					
				}
				
			}
		}
		
		
	}//OnGui
	
	void Update() 
	{
		
		if(isComplete == true)
		{
			Time.timeScale = 0;
			
			// Each check only raises SavedLevel and never lowers it; replaying Level_01 with 3
			// already saved leaves 3 in place.
			if(Application.loadedLevelName.Equals("Level_01") && PlayerPrefs.GetInt("SavedLevel") < 1)
			{
				PlayerPrefs.SetInt("SavedLevel", 1);
			}
			
			if(Application.loadedLevelName.Equals("Level_02") && PlayerPrefs.GetInt("SavedLevel") < 2)
			{
				PlayerPrefs.SetInt("SavedLevel", 2);
			}
			
			if(Application.loadedLevelName.Equals("Level_03") && PlayerPrefs.GetInt("SavedLevel") < 3)
			{
				PlayerPrefs.SetInt("SavedLevel", 3);
			}

			if(Application.loadedLevelName.Equals("Level_04") && PlayerPrefs.GetInt("SavedLevel") < 4)
			{
				PlayerPrefs.SetInt("SavedLevel", 4);
			}



		}
	}
}

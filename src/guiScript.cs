/*
 * Draws the main menu with immediate-mode GUI on a 1280x800 layout scaled to the screen: a
 * background, two panels, a new-game button that loads scene "main", a button that opens a web
 * page, and a quit button. Nothing is drawn while QuitGame.isQuit is set. Start initialises the
 * Heyzap ads SDK.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class guiScript : MonoBehaviour 
{

	public GUIStyle NewGame;
	public Rect NewGameR;

	public GUIStyle Sound;
	public Rect SoundR;

	public GUIStyle MoreGames;
	public Rect MoreGamesR;

	public GUIStyle equips;
	public Rect equipR;

	public Texture2D backgrnd;
	public Rect backgrndR;

	public Texture2D panelText;
	public Rect panelR;

	public Texture2D panel1Text;
	public Rect panel1R;

	public GUIStyle Quits;
	public Rect QuitR;



	
	private float native_width = 1280;
	private float native_height = 800;
	
	void OnGUI ()
	{
		

		float rx= Screen.width/native_width;
		float ry = Screen.height/native_height;
		// Scaling the GUI matrix lets every Rect be laid out at 1280x800; on a 1920x1200 screen
		// both factors are 1.5, so a rect at x=100 is drawn at x=150.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

		if (QuitGame.isQuit == false) 
		{


			GUI.DrawTexture (backgrndR, backgrnd);
			GUI.DrawTexture (panelR, panelText);
			GUI.DrawTexture (panel1R, panel1Text);



			
			if (GUI.Button (NewGameR, string.Empty, NewGame))
			{
				
				
				Application.LoadLevel ("main");
				
				
			}
			
			
			
			// This button only opens a URL, whatever its Sound style suggests.
			if (GUI.Button (SoundR, string.Empty, Sound))
			{
				

				Application.OpenURL ("http://www.google.com");
			}



			if (GUI.Button (QuitR, string.Empty, Quits))
			{

				Application.Quit ();
				Debug.Log ("Quit");
			}
		
		
			
			
			
		}
	}
	void Start()
	{
	
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	}
	void Update()
	{
		
	}

		
}

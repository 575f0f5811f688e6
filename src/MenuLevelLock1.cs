/*
 * Runs a level-select menu whose unlocked levels follow an integer progress value stored in
 * PlayerPrefs under "SavedLevel". Start reads that value once and sets the matching levelReached
 * flag. Update then, every frame, shows the unlocked or locked object for levels 1 to 4 from those
 * flags and turns on the colliders of unlocked buttons. On a left click, Update raycasts from the
 * main camera and loads the level scene named by the collider it hits. OnGUI scales its layout
 * from a 1280x800 design to the real screen and draws the background and back buttons.
 */
using System;

[Serializable]
public class MenuLevelLock1 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject level1Unlocked;
    public UnityEngine.GameObject level1Locked;
    public UnityEngine.GameObject level2Unlocked;
    public UnityEngine.GameObject level2Locked;
    public UnityEngine.GameObject level3Unlocked;
    public UnityEngine.GameObject level3Locked;
    public UnityEngine.GameObject level4Unlocked;
    public UnityEngine.GameObject level4Locked;
    public UnityEngine.GameObject level5Unlocked;
    public UnityEngine.GameObject level5Locked;
    public bool levelReached1;
    public bool levelReached2;
    public bool levelReached3;
    public bool levelReached4;
    public bool levelReached5;
    /// <summary>
    /// Set by Start when the saved level is 0; in Update it leaves only level 1 unlocked.
    /// </summary>
    public bool levelReached0 = false;
    /// <summary>
    /// Progress value read from PlayerPrefs in Start; only 0 to 5 map to a flag.
    /// </summary>
    private int savedLevel = 0;
    public UnityEngine.GUIStyle Back1s;
    public UnityEngine.Rect Back1r;
    /// <summary>
    /// Design resolution set in the constructor; OnGUI divides the screen size by it to get its
    /// scale factors.
    /// </summary>
    private float native_width = 0.0f;
    private float native_height = 0.0f;
    public UnityEngine.Texture2D backgrnd;
    public UnityEngine.Rect backgrndR;
    public UnityEngine.GUIStyle Level1s;
    public UnityEngine.Rect Level1r;
    public UnityEngine.GUIStyle level2s;
    public UnityEngine.Rect level2r;
    public UnityEngine.GUIStyle level3s;
    public UnityEngine.Rect level3r;
    public UnityEngine.GUIStyle level4s;
    public UnityEngine.Rect level4r;
    public UnityEngine.GUIStyle Back2s;
    public UnityEngine.Rect Back2r;
    
    /// <summary>
    /// Fixes the 1280x800 layout size that every GUI rect in the inspector is measured against.
    /// </summary>
    public MenuLevelLock1()
    {
        this.native_width = 1280f;
        this.native_height = 800f;
    }
    
    public virtual void Start()
    {
        if (typeof(UnityEngine.PlayerPrefs) != null)
        {
            // GetInt returns 0 for a key that was never set, so a first run counts as level 0.
            this.savedLevel = UnityEngine.PlayerPrefs.GetInt("SavedLevel");
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt("SavedLevel", 0);
            this.savedLevel = UnityEngine.PlayerPrefs.GetInt("SavedLevel");
        }
        // Only the flag equal to savedLevel is set; a value outside 0 to 5 sets none, leaving the
        // flags at their serialized values.
        if (this.savedLevel == 0)
        {
            this.levelReached0 = true;
        }
        if (this.savedLevel == 1)
        {
            this.levelReached1 = true;
        }
        if (this.savedLevel == 2)
        {
            this.levelReached2 = true;
        }
        if (this.savedLevel == 3)
        {
            this.levelReached3 = true;
        }
        if (this.savedLevel == 4)
        {
            this.levelReached4 = true;
        }
        if (this.savedLevel == 5)
        {
            this.levelReached5 = true;
        }
    }
    
    /// <summary>
    /// Reapplies lock state every frame, so flag changes made at runtime show at once.
    /// </summary>
    public virtual void Update()
    {
        // Each levelReachedN unlocks levels 1 to N+1; for example, a saved level of 2 unlocks
        // levels 1, 2 and 3, and level 4 keeps the state set in the scene.
        if (this.levelReached1 == true)
        {
            this.level1Unlocked.SetActive(true);
            this.level1Locked.SetActive(false);
            this.level1Unlocked.collider.active = true;
            this.level2Unlocked.SetActive(true);
            this.level2Locked.SetActive(false);
            this.level2Unlocked.collider.active = true;
        }
        if (this.levelReached2 == true)
        {
            this.level1Unlocked.SetActive(true);
            this.level1Locked.SetActive(false);
            this.level1Unlocked.collider.active = true;
            this.level2Unlocked.SetActive(true);
            this.level2Locked.SetActive(false);
            this.level2Unlocked.collider.active = true;
            this.level3Unlocked.SetActive(true);
            this.level3Locked.SetActive(false);
            this.level3Unlocked.collider.active = true;
        }
        if (this.levelReached3 == true)
        {
            this.level1Unlocked.SetActive(true);
            this.level1Locked.SetActive(false);
            this.level1Unlocked.collider.active = true;
            this.level2Unlocked.SetActive(true);
            this.level2Locked.SetActive(false);
            this.level2Unlocked.collider.active = true;
            this.level3Unlocked.SetActive(true);
            this.level3Locked.SetActive(false);
            this.level3Unlocked.collider.active = true;
            this.level4Unlocked.SetActive(true);
            this.level4Locked.SetActive(false);
            this.level4Unlocked.collider.active = true;
        }
        if (this.levelReached4 == true)
        {
            this.level1Unlocked.SetActive(true);
            this.level1Locked.SetActive(false);
            this.level1Unlocked.collider.active = true;
            this.level2Unlocked.SetActive(true);
            this.level2Locked.SetActive(false);
            this.level2Unlocked.collider.active = true;
            this.level3Unlocked.SetActive(true);
            this.level3Locked.SetActive(false);
            this.level3Unlocked.collider.active = true;
            this.level4Unlocked.SetActive(true);
            this.level4Locked.SetActive(false);
            this.level4Unlocked.collider.active = true;
        }
        else if (this.levelReached0 == true)
        {
            this.level1Unlocked.SetActive(true);
            this.level1Locked.SetActive(false);
            this.level1Unlocked.collider.active = true;
            this.level2Unlocked.SetActive(false);
            this.level2Locked.SetActive(true);
            this.level2Unlocked.collider.active = false;
            this.level3Unlocked.SetActive(false);
            this.level3Locked.SetActive(true);
            this.level3Unlocked.collider.active = false;
            this.level4Unlocked.SetActive(false);
            this.level4Locked.SetActive(true);
            this.level4Unlocked.collider.active = false;
        }
        // A click only acts if the ray meets a collider within 20 units of the main camera.
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
            UnityEngine.RaycastHit hit;
            if (UnityEngine.Physics.Raycast(ray, out hit, 20f))
            {
                // Matches by the collider's object name, so renaming a button object breaks its
                // scene load; hits on any other collider do nothing.
                if (hit.collider.name == "Level01_button")
                {
                    UnityEngine.Application.LoadLevel("Level_01");
                }
                if (hit.collider.name == "Level02_button")
                {
                    UnityEngine.Application.LoadLevel("Level_02");
                }
                if (hit.collider.name == "Level03_button")
                {
                    UnityEngine.Application.LoadLevel("Level_03");
                }
                if (hit.collider.name == "Level04_button")
                {
                    UnityEngine.Application.LoadLevel("Level_04");
                }
            }
        }
    }
    
    public virtual void OnGUI()
    {
        // Screen.width is an int divided by a float, so the ratio is not truncated; a 1920x1200
        // screen gives rx = ry = 1.5.
        float rx = UnityEngine.Screen.width / this.native_width;
        float ry = UnityEngine.Screen.height / this.native_height;
        // After this matrix, every rect below is in 1280x800 units and stretches to fill the
        // screen.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rx, ry, 1.0f));
        // A lower GUI depth draws this GUI in front of OnGUI content with higher depth.
        UnityEngine.GUI.depth = -1000;
        UnityEngine.GUI.DrawTexture(this.backgrndR, this.backgrnd);
        // The button has no text; Back2s supplies its look, and a click returns to the "Main_menu"
        // scene.
        if (UnityEngine.GUI.Button(this.Back2r, string.Empty, this.Back2s))
        {
            UnityEngine.Application.LoadLevel("Main_menu");
        }
        if (UnityEngine.GUI.Button(this.Back1r, string.Empty, this.Back1s))
        {
        }
    }
    
    /// <summary>
    /// Has an empty body, so calling it does nothing.
    /// </summary>
    public virtual void Main()
    {
    }
}

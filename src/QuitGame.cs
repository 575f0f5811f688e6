using UnityEngine;

/// <summary>
/// The quit overlay's flag: while it is set, the main menu and the pause button are hidden.
/// </summary>
public class QuitGame : MonoBehaviour
{
	public static bool isQuit;
}

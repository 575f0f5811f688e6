// Stand-in for the Unity 4 engine's services: only what the game's scripts call, run by PlayerLoop.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Debug
	{
		/// <summary>
		/// Messages go into PlayerLoop.log, which the host prints and the tests read, rather than
		/// to a console as in Unity.
		/// </summary>
		public static void Log (object message) { PlayerLoop.log.Add (message.ToString ()); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for this process only, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) { int v; ints.TryGetValue (key, out v); return v; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) { PlayerLoop.pending = index; }

		public static void LoadLevel (string name)
		{
			if (PlayerLoop.scenes.Contains (name))
				LoadLevel (PlayerLoop.scenes.IndexOf (name));
			else
				Debug.Log ("Error: Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void OpenURL (string url) { PlayerLoop.url = url; Debug.Log ("OpenURL " + url); }
		public static void Quit () { PlayerLoop.quit = true; Debug.Log ("Application.Quit"); }
	}

	public static class Input
	{
		public static bool GetMouseButtonDown (int button) { return button == 0 && PlayerLoop.click != null; }

		/// <summary>In pixels from the bottom left.</summary>
		public static Vector3 mousePosition { get { return new Vector3 (PlayerLoop.click.Value.x, Screen.height - PlayerLoop.click.Value.y, 0); } }
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active collider within distance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			foreach (GameObject g in PlayerLoop.objects)
			{
				Collider c = g.collider;
				if (c == null || !c.active || !g.activeInHierarchy)
					continue;
				// Every collider is treated as a sphere of its radius around its object's
				// position, unlike Unity, which tests the collider's real shape.
				Vector3 to = g.transform.position - ray.origin;
				float along = Vector3.Dot (to, ray.direction);
				float off = Vector3.Dot (to, to) - along * along;
				if (off > c.radius * c.radius)
					continue;
				float d = along - (float)Math.Sqrt (c.radius * c.radius - off);
				if (d >= 0 && d <= distance && (hitInfo.collider == null || d < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = d;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Resources
	{
		/// <summary>A blank GameObject named after a file shipped in the Resources folder, null when there is none.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			if (!Directory.Exists (dir) || Directory.GetFiles (dir, Path.GetFileName (path) + ".*").Length == 0)
				return null;
			return PlayerLoop.Prefab (Path.GetFileName (path));
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static int depth;

		public static void Box (Rect position, string text, GUIStyle style) { Draw ("Box", text, style.name, position); }

		public static void DrawTexture (Rect position, Texture2D image) { Draw ("Texture", "", image.name, position); }

		/// <summary>True once for the click that falls in its rect on the screen.</summary>
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect r = Draw ("Button", text, style.name, position);
			if (PlayerLoop.click == null || PlayerLoop.clickUsed || !r.Contains (PlayerLoop.click.Value))
				return false;
			PlayerLoop.clickUsed = true;
			return true;
		}

		static Rect Draw (string kind, string text, string styleName, Rect position)
		{
			Vector3 a = matrix.MultiplyPoint3x4 (new Vector3 (position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4 (new Vector3 (position.x + position.width, position.y + position.height, 0));
			Rect r = new Rect (a.x, a.y, b.x - a.x, b.y - a.y);
			PlayerLoop.drawn.Add (new KeyValuePair<string, Rect> (kind + " \"" + (text.Trim () == "" ? styleName : text) + "\"", r));
			return r;
		}
	}
}

// Stand-in for the Unity 4 engine's player loop: scenes built by the host, fixed-step frames,
// clicks and what was drawn and logged, for the start program and the tests to drive.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static float step = 0.02f;
		internal static float time;
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>> ();
		public static List<string> log = new List<string> ();
		public static bool quit;
		public static string url;
		internal static List<string> scenes = new List<string> ();
		static List<Action> builders = new List<Action> ();
		internal static int pending = -1;
		internal static Vector2? click;
		internal static bool clickUsed;

		/// <summary>Adds a scene at the next build index.</summary>
		public static void AddScene (string name, Action build)
		{
			scenes.Add (name);
			builders.Add (build);
		}

		/// <summary>Replaces the scene's objects with those of the scene at index.</summary>
		public static void Load (int index)
		{
			pending = -1;
			objects.Clear ();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index];
			builders[index] ();
		}

		/// <summary>A GameObject kept out of the scene, to be instantiated.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject g = new GameObject (name);
			objects.Remove (g);
			return g;
		}

		/// <summary>A mouse press for the next frame, in pixels from the top left.</summary>
		public static void Click (float x, float y)
		{
			click = new Vector2 (x, y);
			clickUsed = false;
		}

		/// <summary>Runs one frame; true when it ended by loading a scene.</summary>
		public static bool Frame ()
		{
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour)
							live.Add ((MonoBehaviour)c);
			foreach (MonoBehaviour b in live)
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (b.started && b.gameObject.activeInHierarchy)
					Call (b, "Update");
			drawn.Clear ();
			foreach (MonoBehaviour b in live)
				if (b.started && b.gameObject.activeInHierarchy)
					Call (b, "OnGUI");
			click = null;
			objects.RemoveAll (g => g.destroyAt <= time);
			if (pending < 0)
				return false;
			Load (pending);
			return true;
		}

		/// <summary>Calls a script's message method of that name, if it has one; what it throws is logged.</summary>
		internal static bool Call (Component c, string method)
		{
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m == null)
				return false;
			try
			{
				m.Invoke (c, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log ("Error: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}

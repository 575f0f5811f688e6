// Stand-in for the Unity 4 engine's scene objects: only what the game's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Clones a GameObject, or the object of a component, with its components; the clone starts the next frame.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null)
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)");
			clone.active = source.active;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Starts at 1 to skip the source's Transform. Objects below the source are not copied
			// and fields are copied shallowly, whereas Unity clones the whole hierarchy and its
			// serialized data.
			for (int i = 1; i < source.components.Count; i++)
			{
				Component c = (Component)source.components[i].MemberwiseClone ();
				c.gameObject = clone;
				if (c is MonoBehaviour)
					((MonoBehaviour)c).started = false;
				clone.components.Add (c);
			}
			if (original is GameObject)
				return clone;
			return clone.components[source.components.IndexOf ((Component)original)];
		}

		/// <summary>Removes the object t scaled seconds after the first call.</summary>
		public static void Destroy (Object obj, float t)
		{
			// Takes a GameObject only: a component here throws InvalidCastException, where Unity
			// removes just that component.
			GameObject g = (GameObject)obj;
			g.destroyAt = Math.Min (g.destroyAt, PlayerLoop.time + t);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Rigidbody : Component { }

	public class Collider : Component
	{
		public bool active = true;
		/// <summary>Rays hit it within this distance of its position.</summary>
		public float radius = 1;
	}

	public class Texture2D : Object { }

	public class GUIStyle
	{
		public string name = "";
	}

	public sealed class GameObject : Object
	{
		internal bool active = true;
		internal float destroyAt = float.PositiveInfinity;
		internal List<Component> components = new List<Component> ();

		/// <summary>Joins the loaded scene, as a new object does in the engine.</summary>
		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject g in PlayerLoop.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public void SendMessage (string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= PlayerLoop.Call (c, methodName);
			if (!received)
				Debug.Log ("Error: SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A world position that does not follow a parent, unlike Unity, where a child moves with
		/// its parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Transform root { get { return parent == null ? this : parent.root; } }

		public void Translate (Vector3 translation) { position = position + rotation * translation; }

		public void Rotate (Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void LookAt (Vector3 worldPosition) { rotation = Quaternion.LookRotation (worldPosition - position); }

		/// <summary>The first such component on this active object or an active one below it.</summary>
		public T GetComponentInChildren<T> () where T : Component
		{
			foreach (GameObject g in PlayerLoop.objects)
			{
				Transform t = g.transform;
				while (t != null && t != this)
					t = t.parent;
				T c = t == null || !g.activeInHierarchy ? null : g.GetComponent<T> ();
				if (c != null)
					return c;
			}
			return null;
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera of the scene.</summary>
		public static Camera main
		{
			// Unity instead returns the first enabled camera tagged MainCamera.
			get
			{
				foreach (GameObject g in PlayerLoop.objects)
					if (g.activeInHierarchy && g.GetComponent<Camera> () != null)
						return g.GetComponent<Camera> ();
				return null;
			}
		}

		/// <summary>position is in pixels from the bottom left.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			float h = (float)Math.Tan (fieldOfView * Math.PI / 360);
			float sx = (2 * position.x / Screen.width - 1) * h * Screen.width / Screen.height;
			float sy = (2 * position.y / Screen.height - 1) * h;
			return new Ray (transform.position, transform.rotation * new Vector3 (sx, sy, 1));
		}
	}
}

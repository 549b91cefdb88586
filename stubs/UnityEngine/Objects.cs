// Stand-in for Unity's scene objects and components (Object, GameObject, Transform, MonoBehaviour,
// Camera, Material, Animator, Animation): only the members the game's scripts call. Unity itself
// is not rebuilt; Host.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>False when null or destroyed, as the scripts' <c>if (cornerTarget)</c> expects.</summary>
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>A prefab's copy: the placeholders carry no components.</summary>
		public static Object Instantiate (Object original)
		{
			GameObject prefab = (GameObject)original;
			GameObject clone = new GameObject (prefab.name + "(Clone)");
			clone.tag = prefab.tag;
			return clone;
		}

		public static void Destroy (Object o)
		{
			Host.doomed.Add (o);
		}

		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Host.scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType (c))
							return c;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the named IEnumerator method at once up to its first yield, then on later frames.</summary>
		public void StartCoroutine (string methodName, object value)
		{
			Host.Run (this, (System.Collections.IEnumerator)Host.Call (this, methodName, value));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }
		internal List<Component> components = new List<Component> ();
		internal bool kept;

		public GameObject (string name) : this (name, true)
		{
		}

		/// <summary>A prefab, loaded by Resources, stays out of the scene.</summary>
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			if (inScene)
				Host.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Calls no OnEnable or OnDisable, as Unity would on a change of state.
			activeSelf = value;
			Host.Awake (this);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			Host.Awake (this);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public void SendMessage (string methodName)
		{
			// A method no behaviour defines is skipped silently, where Unity's SendMessage logs an
			// error for a message with no receiver.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					Host.Call (c, methodName);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag not defined gives null here, unlike Unity, which throws.
			return Host.scene.Find (go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			// Parent scale is ignored here; in Unity a scaled parent also scales the world offset
			// of its children.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Setting it keeps the world position and rotation, as Unity does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void LookAt (Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation (target.position - position, worldUp);
		}

		public void LookAt (Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation (worldPosition - position, Vector3.up);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The Camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	/// <summary>Each bool set to true enters a new state, one second long, at normalizedTime 0.</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		float stateEntered;

		public void SetBool (string name, bool value)
		{
			if (value && !GetBool (name))
				stateEntered = Time.time;
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { normalizedTime = Time.time - stateEntered };
		}
	}

	public class Animation : Behaviour
	{
		string lastPlayed;

		public void Play (string animation)
		{
			lastPlayed = animation;
		}

		/// <summary>
		/// True for the last name played for as long as nothing else is played; Unity's turns false
		/// once the clip ends.
		/// </summary>
		public bool IsPlaying (string name)
		{
			return lastPlayed == name;
		}
	}
}

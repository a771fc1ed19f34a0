// Stand-in for the Unity engine: objects, components and transforms, written from the scripts' calls (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o is Component c ? c.gameObject : o != null && !o.destroyed; }

		// Copies the object with its children and components, places it, names it NAME(Clone) and wakes it at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Copy(src, null);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject go in Engine.Below(copy)) if (go.active) Engine.Wake(go);
			return original is Component c ? copy.GetComponent(c.GetType()) : copy;
		}

		static GameObject Copy(GameObject src, Transform parent)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.active = src.active;
			go.transform.position = src.transform.position;
			go.transform.rotation = src.transform.rotation;
			go.transform.parent = parent;
			foreach (Component c in src.components.Where(c => !(c is Transform)))
			{
				Component k = c.Copy();
				k.gameObject = go;
				go.components.Add(k);
			}
			foreach (Transform child in src.transform.children) Copy(child.gameObject, go.transform);
			return go;
		}

		/// <summary>
		/// This stub casts to GameObject, so passing a component throws InvalidCastException, and
		/// it marks the object and everything below it destroyed at once. Unity also accepts
		/// components and destroys them only after the current frame's updates.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			foreach (GameObject g in Engine.Below(go)) g.destroyed = true;
			go.transform.parent = null;
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.Where(Engine.Live).SelectMany(go => go.Found(type)).FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool scene = true, awoken;

		// The host makes objects in the live scene; Engine.Prefab takes one out.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// This stub only attaches the component, whereas Unity calls a new script's Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject go in Engine.Below(this)) go.active = state;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		internal IEnumerable<Component> Found(Type type)
		{
			return components.Where(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled));
		}

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentsInChildren(type).FirstOrDefault();
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return Engine.Below(this).Where(Engine.Live).SelectMany(go => go.Found(type)).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return (T)gameObject.GetComponent(typeof(T)); }

		/// <summary>
		/// This makes a shallow copy, so fields that point into the original hierarchy still point
		/// there. Unity's Instantiate redirects such references to the matching copies.
		/// </summary>
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;

		internal override Component Copy()
		{
			Behaviour b = (Behaviour)base.Copy();
			b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) { Engine.Run(this, routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.Run(this, routine); }
	}

	// position is the world position: moving a parent moves its children; a new parent keeps the world position.
	public class Transform : Component
	{
		Vector3 pos;
		Transform par;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return pos; }
			set
			{
				Vector3 d = value - pos;
				pos = value;
				foreach (Transform c in children) c.Shift(d);
			}
		}

		void Shift(Vector3 d)
		{
			position = pos + d;
		}

		public Transform parent
		{
			get { return par; }
			set
			{
				if (par != null) par.children.Remove(this);
				par = value;
				if (par != null) par.children.Add(this);
			}
		}
	}
}

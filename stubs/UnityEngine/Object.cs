// A stand-in for the game engine, which can't be had here: its objects, components and the
// messages (Awake, OnEnable, Start, Update) that it sends to the scripts by name, in plain code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		// False for a missing or destroyed object, as in `if(sound)`.
		public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

		public static void Destroy(Object obj) {
			GameObject gameObject = (GameObject)obj;
			// A clip has no length here, so only a looping track is heard to stop.
			foreach (Component c in gameObject.components)
				if (c is AudioSource source && source.loop && source.isPlaying)
					source.Stop();
			gameObject.destroyed = true;
			Engine.objects.Remove(gameObject);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// No script sets a parent, so this is the object's own flag.
		public bool activeInHierarchy { get { return active && !destroyed; } }

		public void SetActive(bool value) {
			if (active == value)
				return;
			active = value;
			if (value && !Engine.building)
				foreach (Component c in components.ToArray())
					Engine.Wake(c as MonoBehaviour);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (active && !Engine.building)
				Engine.Wake(c as MonoBehaviour);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		// Like the engine's, these see active objects only.
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.active && o.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.Find(o => o.active && o.tag == tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(o => o.active && o.tag == tag).ToArray(); }
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
	}
}

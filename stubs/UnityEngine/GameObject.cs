// Stand-in for the Unity engine's GameObject: components, active state and lookup by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		bool active = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.Register(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// On a destroyed object this stub returns without effect, whereas Unity throws a
			// MissingReferenceException.
			if (active == value || destroyed)
				return;
			List<MonoBehaviour> before = Engine.ActiveBehaviours(this);
			active = value;
			Engine.ActivationChanged(this, before);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
				Engine.Added(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.Objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
	}
}

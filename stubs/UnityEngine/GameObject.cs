// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A scene object: a Transform (or RectTransform) and components. Components of an object that is
	/// not active in the hierarchy are woken (Awake) when it becomes active, as in the engine.
	/// </summary>
	public sealed class GameObject : Object
	{
		/// <summary>The scene's root objects, for Find.</summary>
		internal static readonly List<GameObject> roots = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		public int layer;

		public bool activeSelf { get; internal set; } = true;

		public Transform transform { get; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			this.transform = (Transform)this.Attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
			roots.Add(this);
			foreach (Type type in components)
			{
				if (type != typeof(RectTransform))
				{
					this.Attach((Component)Activator.CreateInstance(type));
				}
			}
			this.Awaken();
		}

		public bool activeInHierarchy
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = (T)this.Attach(new T());
			this.Awaken();
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public void SetActive(bool value)
		{
			this.activeSelf = value;
			this.Awaken();
		}

		/// <summary>Calls Awake once on each component of the active part of this hierarchy.</summary>
		internal void Awaken()
		{
			if (!this.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in this.components.ToArray())
			{
				if (!component.awoken)
				{
					component.awoken = true;
					component.Message("Awake");
				}
			}
			foreach (Transform child in this.transform.children.ToArray())
			{
				child.gameObject.Awaken();
			}
		}

		/// <summary>A "/"-separated path from a scene root; null when absent.</summary>
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/', 2);
			GameObject root = roots.Find((GameObject go) => go.name == names[0] && go.activeSelf);
			if (root == null || names.Length == 1)
			{
				return root;
			}
			Transform found = root.transform.Find(names[1]);
			return found == null ? null : found.gameObject;
		}

		internal override void OnDestroying()
		{
			foreach (Transform child in this.transform.children.ToArray())
			{
				Destroy(child.gameObject);
			}
			foreach (Component component in this.components.ToArray())
			{
				Destroy(component);
			}
			this.transform.SetParent(null);
			roots.Remove(this);
		}
	}
}

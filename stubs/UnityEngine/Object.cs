// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Base of every engine object. A destroyed object compares equal to null and converts to false.
	/// </summary>
	public class Object
	{
		[NonSerialized]
		private string _name;

		[NonSerialized]
		internal bool destroyed;

		public virtual string name
		{
			get { return this._name; }
			set { this._name = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aAlive = a;
			bool bAlive = b;
			return aAlive == bAlive && (!aAlive || ReferenceEquals(a, b));
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Called when the object is destroyed, before it is marked destroyed.</summary>
		internal virtual void OnDestroying()
		{
		}

		public static void Destroy(Object obj)
		{
			if (obj)
			{
				obj.OnDestroying();
				obj.destroyed = true;
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return Instantiate<T>(original, null);
		}

		/// <summary>
		/// A component or GameObject clones its whole GameObject hierarchy: fresh components (their
		/// field initialisers run), serialized value, string and engine-object fields copied,
		/// references into the hierarchy pointed at the clones, and Awake called on the active
		/// clones. Any other original is a material, which is copied.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original is Component c ? c.gameObject : original as GameObject;
			if (source == null)
			{
				return (T)(Object)new Material(original as Material);
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = CloneHierarchy(source, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component)
				{
					CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map);
				}
				else
				{
					((GameObject)pair.Value).activeSelf = ((GameObject)pair.Key).activeSelf;
				}
			}
			clone.transform.SetParent(parent, false);
			return (T)map[original];
		}

		private static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(source.name, source.transform is RectTransform ? new Type[] { typeof(RectTransform) } : Type.EmptyTypes);
			clone.activeSelf = false;
			clone.layer = source.layer;
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					map[component] = clone.Attach((Component)Activator.CreateInstance(component.GetType()));
				}
			}
			foreach (Transform child in source.transform.children)
			{
				CloneHierarchy(child.gameObject, map).transform.SetParent(clone.transform, false);
			}
			return clone;
		}

		private static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
					if (serialized && !field.IsDefined(typeof(NonSerializedAttribute), false) && !field.IsInitOnly && IsSerializable(field.FieldType))
					{
						object value = field.GetValue(from);
						field.SetValue(to, value is Object obj && map.TryGetValue(obj, out Object clone) ? clone : value);
					}
				}
			}
		}

		private static bool IsSerializable(Type type)
		{
			return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type);
		}
	}
}

// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;
using System.Collections;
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

		/// <summary>Copies a non-scene object (material, sprite, texture).</summary>
		protected virtual Object CloneObject()
		{
			return (Object)this.MemberwiseClone();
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
		/// field initialisers run), serialized fields copied, references into the hierarchy pointed
		/// at the clones, and Awake called on the active clones.
		/// </summary>
		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			GameObject source = original is Component c ? c.gameObject : original as GameObject;
			if (source == null)
			{
				Object copy = original.CloneObject();
				copy.destroyed = false;
				return (T)copy;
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
						field.SetValue(to, CopyValue(field.GetValue(from), map));
					}
				}
			}
		}

		private static bool IsSerializable(Type type)
		{
			if (type.IsArray)
			{
				return IsSerializable(type.GetElementType());
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return IsSerializable(type.GetGenericArguments()[0]);
			}
			return type.IsValueType || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type));
		}

		private static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType)
			{
				return value;
			}
			if (value is Object obj)
			{
				return map.TryGetValue(obj, out Object clone) ? clone : obj;
			}
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				}
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(CopyValue(item, map));
				}
				return copy;
			}
			object instance = Activator.CreateInstance(value.GetType());
			CopyFields(value, instance, value.GetType(), map);
			return instance;
		}
	}
}

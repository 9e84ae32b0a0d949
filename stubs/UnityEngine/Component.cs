// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonSerialized]
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public override string name
		{
			get { return this.gameObject.name; }
		}

		public T GetComponent<T>()
		{
			return this.gameObject.GetComponent<T>();
		}

		/// <summary>Calls an engine message (Awake, OnDestroy) where the script declares one.</summary>
		internal void Message(string method)
		{
			MethodInfo info = this.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			info?.Invoke(this, null);
		}

		internal override void OnDestroying()
		{
			if (this.awoken)
			{
				this.Message("OnDestroy");
			}
			this.gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}
}

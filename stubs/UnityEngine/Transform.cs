// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Position, rotation and scale relative to the parent; world values are composed through the
	/// parents.
	/// </summary>
	public class Transform : Component
	{
		[NonSerialized]
		internal readonly List<Transform> children = new List<Transform>();

		[NonSerialized]
		private Transform _parent;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return this._parent; }
		}

		public int childCount
		{
			get { return this.children.Count; }
		}

		public Vector3 position
		{
			get { return this._parent == null ? this.localPosition : this._parent.TransformPoint(this.localPosition); }
			set { this.localPosition = this._parent == null ? value : this._parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return this._parent == null ? this.localRotation : this._parent.rotation * this.localRotation; }
			set { this.localRotation = this._parent == null ? value : Quaternion.Inverse(this._parent.rotation) * value; }
		}

		public Vector3 lossyScale
		{
			get { return this._parent == null ? this.localScale : Vector3.Scale(this._parent.lossyScale, this.localScale); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 inParent = this.localPosition + this.localRotation * Vector3.Scale(this.localScale, point);
			return this._parent == null ? inParent : this._parent.TransformPoint(inParent);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 inParent = this._parent == null ? point : this._parent.InverseTransformPoint(point);
			Vector3 local = Quaternion.Inverse(this.localRotation) * (inParent - this.localPosition);
			return new Vector3(local.x / this.localScale.x, local.y / this.localScale.y, local.z / this.localScale.z);
		}

		public void SetParent(Transform p)
		{
			this.SetParent(p, true);
		}

		/// <summary>With worldPositionStays the world position, rotation and scale are kept.</summary>
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 worldPos = this.position;
			Quaternion worldRot = this.rotation;
			Vector3 worldScale = this.lossyScale;
			if (this._parent == null)
			{
				GameObject.roots.Remove(this.gameObject);
			}
			else
			{
				this._parent.children.Remove(this);
			}
			this._parent = p;
			if (p == null)
			{
				GameObject.roots.Add(this.gameObject);
			}
			else
			{
				p.children.Add(this);
			}
			if (worldPositionStays)
			{
				this.position = worldPos;
				this.rotation = worldRot;
				Vector3 parentScale = p == null ? Vector3.one : p.lossyScale;
				this.localScale = new Vector3(worldScale.x / parentScale.x, worldScale.y / parentScale.y, worldScale.z / parentScale.z);
			}
			this.gameObject.Awaken();
		}

		/// <summary>A child by name, or a "/"-separated path of children.</summary>
		public Transform Find(string path)
		{
			Transform current = this;
			foreach (string name in path.Split('/'))
			{
				current = current.children.Find((Transform child) => child.name == name);
				if (current == null)
				{
					return null;
				}
			}
			return current;
		}
	}

	/// <summary>
	/// A UI transform. Its pivot is the centre: offsetMin and offsetMax are the lower-left and
	/// upper-right corners, anchoredPosition the centre and sizeDelta the size.
	/// </summary>
	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;

		public Vector2 sizeDelta;

		public Vector2 offsetMin
		{
			get { return this.anchoredPosition - this.sizeDelta * 0.5f; }
			set
			{
				Vector2 max = this.offsetMax;
				this.sizeDelta = max - value;
				this.anchoredPosition = (max + value) * 0.5f;
			}
		}

		public Vector2 offsetMax
		{
			get { return this.anchoredPosition + this.sizeDelta * 0.5f; }
			set
			{
				Vector2 min = this.offsetMin;
				this.sizeDelta = value - min;
				this.anchoredPosition = (value + min) * 0.5f;
			}
		}
	}
}

// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
// Nothing is drawn: materials, textures and cameras only keep the values that the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Material : Object
	{
		[NonSerialized]
		private Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public int renderQueue;

		public Material()
		{
		}

		public Material(Material source)
		{
			this.name = source.name;
			this.renderQueue = source.renderQueue;
			this.colors = new Dictionary<string, Color>(source.colors);
		}

		public void SetColor(string name, Color value)
		{
			this.colors[name] = value;
		}

		public Color GetColor(string name)
		{
			return this.colors.TryGetValue(name, out Color value) ? value : default(Color);
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;

		[NonSerialized]
		private Material instanced;

		/// <summary>This renderer's own copy of sharedMaterial, made on first read.</summary>
		public Material material
		{
			get
			{
				if (this.instanced == null)
				{
					this.instanced = new Material(this.sharedMaterial);
					this.sharedMaterial = this.instanced;
				}
				return this.instanced;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class RenderTexture : Object
	{
		public bool released;

		public void Release()
		{
			this.released = true;
		}
	}

	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture;

		public float aspect = 1f;

		public float orthographicSize = 5f;
	}

	public class Canvas : Behaviour
	{
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class CapsuleCollider : Component
	{
		public float height = 2f;
	}

	public static class Shader
	{
		private static readonly Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();

		public static void SetGlobalMatrix(string name, Matrix4x4 value)
		{
			matrices[name] = value;
		}

		public static Matrix4x4 GetGlobalMatrix(string name)
		{
			return matrices.TryGetValue(name, out Matrix4x4 value) ? value : default(Matrix4x4);
		}
	}

	/// <summary>Loads assets from the Resources folder copied beside the program; a missing path gives null.</summary>
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object, new()
		{
			if (!loaded.TryGetValue(path, out Object asset) || !asset)
			{
				string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
				string name = Path.GetFileName(path);
				if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0)
				{
					return null;
				}
				asset = new T { name = name };
				loaded[path] = asset;
			}
			return asset as T;
		}
	}
}

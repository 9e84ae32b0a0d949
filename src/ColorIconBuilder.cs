using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>Builds an icon from mesh colours. Nothing is rendered here: the icon is a blank sprite.</summary>
public class ColorIconBuilder
{
	public MeshColors[] colors = new MeshColors[1];

	public Sprite icon;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void BuildIconTexture()
	{
		this.icon = new Sprite { name = this.colors[0].mesh0Color.ToString() };
	}

	public struct MeshColors
	{
		public Color mesh0Color;
	}
}

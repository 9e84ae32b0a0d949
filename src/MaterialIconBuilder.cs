using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>Builds the icon of a surface material. Nothing is rendered here: the icon is a blank sprite.</summary>
public class MaterialIconBuilder
{
	public string materialPath;

	public Sprite icon;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void BuildIcon(bool highQuality)
	{
		this.icon = new Sprite { name = this.materialPath };
	}
}

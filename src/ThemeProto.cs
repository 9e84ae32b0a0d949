using UnityEngine;

/// <summary>A planet theme: its brief (a strings key), surface material, icon and preferred items.</summary>
public class ThemeProto : Proto
{
	public string briefIntroduction;

	public string surfaceMat;

	public Sprite iconSprite;

	public int[] preferItems;
}

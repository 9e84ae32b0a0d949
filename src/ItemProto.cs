using UnityEngine;

/// <summary>An item: its name, icon, heat value and the recipe that mainly makes it.</summary>
public class ItemProto : Proto
{
	public string name;

	public Sprite iconSprite;

	public int HeatValue;

	public RecipeProto maincraft;
}

/*
 * Holds three proto sets, themes, items and models, each made from a table name and a lambda that
 * turns a row's columns into a proto. These lambdas read only columns 1 and up.
 */
using System;
using UnityEngine;

/// <summary>The game's proto data: planet themes, items and models.</summary>
public static class LDB
{
	public static readonly ProtoSet<ThemeProto> themes = new ProtoSet<ThemeProto>("themes", (string[] c) => new ThemeProto
	{
		briefIntroduction = c[1],
		surfaceMat = c[2],
		iconSprite = Resources.Load<Sprite>(c[3]),
		preferItems = Array.ConvertAll(c[4].Split(','), int.Parse)
	});

	/// <summary>
	/// An empty fifth column leaves the item with no main recipe; otherwise its number becomes the
	/// recipe's ModelIndex.
	/// </summary>
	public static readonly ProtoSet<ItemProto> items = new ProtoSet<ItemProto>("items", (string[] c) => new ItemProto
	{
		name = c[1],
		iconSprite = Resources.Load<Sprite>(c[2]),
		HeatValue = int.Parse(c[3]),
		maincraft = c[4] == "" ? null : new RecipeProto { ModelIndex = int.Parse(c[4]) }
	});

	public static readonly ProtoSet<ModelProto> models = new ProtoSet<ModelProto>("models", (string[] c) => new ModelProto
	{
		SurfaceMaterial = c[1]
	});
}

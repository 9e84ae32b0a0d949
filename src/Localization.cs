using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The game's texts, read from Data/strings.tsv beside the program: one "key TAB text" a line. A key
/// with no text stands for itself.
/// </summary>
public static class Localization
{
	private static readonly Dictionary<string, string> strings = Localization.Load();

	private static Dictionary<string, string> Load()
	{
		Dictionary<string, string> table = new Dictionary<string, string>();
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "strings.tsv")))
		{
			string[] parts = line.Split('\t');
			if (parts.Length == 2)
			{
				table[parts[0]] = parts[1];
			}
		}
		return table;
	}

	public static string Translate(this string key)
	{
		return Localization.strings.TryGetValue(key, out string text) ? text : key;
	}

	public static string Format(string key, params object[] args)
	{
		return string.Format(key.Translate(), args);
	}
}

using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// One table of proto data, read from Data/NAME.tsv beside the program: a header line, then one
/// proto a line with its columns separated by tabs, the first being the ID.
/// </summary>
public class ProtoSet<T> where T : Proto
{
	private readonly Dictionary<int, T> byId = new Dictionary<int, T>();

	public ProtoSet(string name, Func<string[], T> parse)
	{
		string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", name + ".tsv"));
		for (int i = 1; i < lines.Length; i++)
		{
			string[] columns = lines[i].Split('\t');
			T proto = parse(columns);
			proto.ID = int.Parse(columns[0]);
			this.byId[proto.ID] = proto;
		}
	}

	/// <summary>The proto with this ID, or null.</summary>
	public T Select(int id)
	{
		return this.byId.TryGetValue(id, out T proto) ? proto : null;
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

/// <summary>
/// A window's queue of events. Listeners wait until UIGame dispatches the queue in its next update;
/// each runs once, reading the event's data.
/// </summary>
public class UIWindowEventSystem
{
	private readonly List<Action<BinaryReader>> listeners = new List<Action<BinaryReader>>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddListener(Action<BinaryReader> listener)
	{
		this.listeners.Add(listener);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RemoveAllListeners()
	{
		this.listeners.Clear();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispatch()
	{
		Action<BinaryReader>[] queued = this.listeners.ToArray();
		this.listeners.Clear();
		using (BinaryReader r = new BinaryReader(new MemoryStream(new byte[0])))
		{
			foreach (Action<BinaryReader> listener in queued)
			{
				listener(r);
			}
		}
	}

	/// <summary>A rename typed in a name field: which astro object, and its new name.</summary>
	public struct ENameInput
	{
		public int galaxyIndex;

		public int starNameId;

		public string planetDisplayName;

		public int planetOrbitId;

		public int planetId;

		public int displayNameId;

		public bool isStarMap;
	}
}

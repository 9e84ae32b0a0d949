using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>What the game has recorded: the resources observed on each planet and the messages left.</summary>
public class GameHistoryData
{
	/// <summary>(planet id, vein type) pairs whose resource has been observed.</summary>
	public HashSet<(int, int)> observedPlanetResources = new HashSet<(int, int)>();

	public MessageData[] globalMessages = new MessageData[0];

	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool DeterminePlanetResource(int planetId, int type)
	{
		return this.observedPlanetResources.Contains((planetId, type));
	}

	/// <summary>Whether a message is left on the planet.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool DetermineMessageMark(int starCount, int planetId)
	{
		return Array.Exists(this.globalMessages, (MessageData msg) => msg.planetId == planetId);
	}
}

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

	/// <summary>
	/// The space guide marks a message at the pose planetId × 200 + 200 and reads it back as the first
	/// message whose planetId / 100 is planetId + 1, in the star of that index: a mark needs such a
	/// message and such a star.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool DetermineMessageMark(int starCount, int planetId)
	{
		return planetId + 1 < starCount && Array.Exists(this.globalMessages, (MessageData msg) => msg.planetId / 100 == planetId + 1);
	}
}

using System;

/// <summary>Flags a turret's vsCaps and vsSettings combine and compare bit by bit.</summary>
[Flags]
public enum VSLayerMask
{
	None = 0
}

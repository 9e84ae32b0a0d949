using UnityEngine;

/// <summary>The space around the player: the shown target position and rotation, and the carriers.</summary>
public class SpaceSector
{
	public VectorLF3 showTargetPos;

	public Quaternion relRot;

	public DFCarrierRenderer dfCarrierRenderer;
}

using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>The minimap: the transparent circle through which the map shows.</summary>
public class UIMinimap
{
	public static Vector3 transparentCircleCenter;

	public static float transparentCircleRadius = 1f;

	/// <summary>The point, moved onto the circle, less margin, where it lies outside.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Vector3 TrimToTransparentCircle(Vector3 pos, float margin)
	{
		Vector3 offset = pos - UIMinimap.transparentCircleCenter;
		float limit = UIMinimap.transparentCircleRadius - margin;
		return offset.magnitude > limit ? UIMinimap.transparentCircleCenter + offset.normalized * limit : pos;
	}
}

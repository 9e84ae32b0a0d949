using UnityEngine;

/// <summary>A circle drawn on a planet's surface at pos, filled to percent.</summary>
public class CircleGizmo : MonoBehaviour
{
	public Vector3 pos;

	public float customRadius;

	public float percent;
}

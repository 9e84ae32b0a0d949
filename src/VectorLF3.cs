/*
 * Keeps the three coordinates as doubles and does subtraction and scaling in double, so precision
 * is lost only when a value is converted to Vector3.
 */
using System;
using UnityEngine;

/// <summary>
/// A double-precision vector for universe-scale positions; converts to and from Vector3.
/// </summary>
[Serializable]
public struct VectorLF3
{
	public double x;

	public double y;

	public double z;

	public VectorLF3(double x, double y, double z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static VectorLF3 operator -(VectorLF3 a, VectorLF3 b)
	{
		return new VectorLF3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static VectorLF3 operator *(VectorLF3 a, double d)
	{
		return new VectorLF3(a.x * d, a.y * d, a.z * d);
	}

	/// <summary>
	/// Each component is narrowed to float, which keeps about seven significant digits: for
	/// example, 123456789.0 becomes 123456792. Subtract in VectorLF3 first, then convert.
	/// </summary>
	public static implicit operator Vector3(VectorLF3 v)
	{
		return new Vector3((float)v.x, (float)v.y, (float)v.z);
	}

	/// <summary>
	/// Widening float to double is exact, so no precision is lost this way.
	/// </summary>
	public static implicit operator VectorLF3(Vector3 v)
	{
		return new VectorLF3((double)v.x, (double)v.y, (double)v.z);
	}

	public override string ToString()
	{
		return string.Format("({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
	}
}

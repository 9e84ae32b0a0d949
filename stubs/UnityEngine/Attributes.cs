// Stand-in for the engine (UnityEngine): not the engine itself, only the parts of it that the project's code calls.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}
}

namespace UnityEngine.Profiling
{
	/// <summary>Present so that the namespace exists; nothing is measured.</summary>
	public static class Profiler
	{
	}
}

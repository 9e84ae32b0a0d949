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
		public HeaderAttribute(string header)
		{
		}
	}
}

// Present so that the namespace exists; nothing is measured.
namespace UnityEngine.Profiling
{
}

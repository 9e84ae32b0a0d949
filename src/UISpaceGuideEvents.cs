using System.Runtime.CompilerServices;

/// <summary>The space guide's handlers of UIGame's events.</summary>
public partial class UISpaceGuide
{
	/// <summary>A star or planet was renamed: the open markers show the names anew.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnGalaxyAstroNameChange()
	{
		for (int i = 0; i < this.entryOpenedCount; i++)
		{
			if (this.entryPool[i] != null)
			{
				this.entryPool[i].RefreshName();
			}
		}
	}
}

using System.Runtime.CompilerServices;

/// <summary>The galaxy detail window: its display filter and its event queue.</summary>
public class UIGalaxyDetail : ManualBehaviour
{
	public int displayFilter;

	public GalaxyDetailEventSystem eventSystem = new GalaxyDetailEventSystem();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNameInputEndEdit(GalaxyDetailEventSystem.ENameInput input)
	{
		UIRoot.instance.uiGame.SetPlanetName(input);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDisplayFilterChange(int section)
	{
		this.displayFilter = section;
	}
}

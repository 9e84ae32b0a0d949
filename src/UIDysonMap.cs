using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>The Dyson sphere map: its display choices and its event queue.</summary>
public class UIDysonMap : ManualBehaviour
{
	public List<string> displayBuffSelection;

	public DysonMapEventSystem eventSystem = new DysonMapEventSystem();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnNameInputEndEdit(DysonMapEventSystem.ENameInput input)
	{
		UIRoot.instance.uiGame.SetPlanetName(input);
	}
}

using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The in-game UI. Holds the windows the scene gives it and runs their lifecycle: all are created
/// and initialised with it, the space guide opens with it, the others open as the player opens
/// them, and every frame reaches each open window.
/// </summary>
public class UIGame : ManualBehaviour
{
	public UIGlobemap globemap;

	public UIGalaxySelect galaxySelect;

	public UIDysonMap dysonmap;

	public UIGalaxyDetail galaxyDetail;

	public UIResearchQueue researchQueue;

	public UIStarDetail starDetail;

	public UIStarInspector starInspector;

	public UIPlanetDetail planetDetail;

	public UISpaceGuide spaceGuide;

	public UIZS_RadarMap radarMap;

	/// <summary>Raised when a star or planet is renamed.</summary>
	public event Action onAstroNameChange;

	private ManualBehaviour[] windows;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		this.windows = new ManualBehaviour[] { this.globemap, this.galaxySelect, this.dysonmap, this.galaxyDetail, this.researchQueue, this.starDetail, this.starInspector, this.planetDetail, this.spaceGuide, this.radarMap };
		foreach (ManualBehaviour window in this.windows)
		{
			window._Create();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		foreach (ManualBehaviour window in this.windows)
		{
			window._Init();
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		this.spaceGuide._Open();
	}

	/// <summary>Runs the queued name edits, then updates every open window.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		this.galaxyDetail.eventSystem.Dispatch();
		this.dysonmap.eventSystem.Dispatch();
		foreach (ManualBehaviour window in this.windows)
		{
			if (window != null)
			{
				window._Update();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		foreach (ManualBehaviour window in this.windows)
		{
			if (window != null)
			{
				window._LateUpdate();
			}
		}
	}

	/// <summary>Starts the fade-out of the open function window, the globe map.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ShutAllFunctionWindow()
	{
		if (this.globemap != null && this.globemap.active)
		{
			this.globemap.fadeTarget = 0f;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void QuickDestroyWindow(UIWindowType type)
	{
		if (type == UIWindowType.Globemap && this.globemap != null)
		{
			this.globemap._Destroy();
			UnityEngine.Object.Destroy(this.globemap.gameObject);
			this.globemap = null;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ShutPlanetDetail(bool notifyStarmap)
	{
		this.planetDetail._Close();
	}

	/// <summary>Gives the planet its new name and tells every listener of onAstroNameChange.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetPlanetName(UIWindowEventSystem.ENameInput input)
	{
		PlanetData planet = Array.Find(GameMain.data.galaxy.stars[input.starNameId].planets, (PlanetData p) => p.id == input.planetId);
		planet.displayName = input.planetDisplayName;
		this.onAstroNameChange?.Invoke();
	}
}

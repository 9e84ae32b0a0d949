/*
 * Every lifecycle step of this window shown here (create, destroy, init, free, open, close and
 * late update) goes through Each, which hands it to the 3D control first and then to the guide
 * markers in array order. So the control is always created, opened or closed before any marker.
 * control, guideEntries and every entry in that array must be set, because each step calls a
 * member on each part without a null check.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine.UI;

/// <summary>
/// The radar map window: owns its 3D control and the guide markers its scene gives it, and runs
/// their lifecycle with its own.
/// </summary>
public class UIZS_RadarMap : ManualBehaviour
{
	public UIRadarMap3DControl control;

	public Image skMapPanel;

	public UIRadarMapGuideEntry[] guideEntries;

	/// <summary>
	/// Calls step once on control, then once on each entry in guideEntries from index 0 up; an
	/// empty array reaches only control.
	/// </summary>
	private void Each(Action<ManualBehaviour> step)
	{
		step(this.control);
		foreach (UIRadarMapGuideEntry entry in this.guideEntries)
		{
			step(entry);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		this.Each((ManualBehaviour part) => part._Create());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
		this.Each((ManualBehaviour part) => part._Destroy());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		this.Each((ManualBehaviour part) => part._Init());
		// Reports success unconditionally, whatever the parts' _Init calls did.
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
		this.Each((ManualBehaviour part) => part._Free());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		this.Each((ManualBehaviour part) => part._Open());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		this.Each((ManualBehaviour part) => part._Close());
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		this.Each((ManualBehaviour part) => part._LateUpdate());
	}
}

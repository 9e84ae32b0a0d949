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

	private ManualBehaviour[] Parts()
	{
		ManualBehaviour[] parts = new ManualBehaviour[this.guideEntries.Length + 1];
		parts[0] = this.control;
		this.guideEntries.CopyTo(parts, 1);
		return parts;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Create();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Destroy();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Init();
		}
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Free();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Open();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Close();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._Update();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		foreach (ManualBehaviour part in this.Parts())
		{
			part._LateUpdate();
		}
	}
}

using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Base of the game's windows. The owner runs the lifecycle: _Create, _Init, _Open, _Update and
/// _LateUpdate each frame, _Close, _Free, _Destroy. An open window is active and its GameObject
/// shown; update calls reach only an active window.
/// </summary>
public class ManualBehaviour : MonoBehaviour
{
	[NonSerialized]
	public bool created;

	[NonSerialized]
	public bool inited;

	[NonSerialized]
	public bool active;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Create()
	{
		if (!this.created)
		{
			this.created = true;
			this._OnCreate();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Destroy()
	{
		if (this.created)
		{
			this._Free();
			this.created = false;
			this._OnDestroy();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Init()
	{
		if (this.created && !this.inited)
		{
			this.inited = this._OnInit();
			if (this.inited)
			{
				this._OnRegEvent();
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Free()
	{
		if (this.inited)
		{
			this._Close();
			this.inited = false;
			this._OnUnregEvent();
			this._OnFree();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Open()
	{
		if (this.inited && !this.active)
		{
			this.active = true;
			base.gameObject.SetActive(true);
			this._OnOpen();
		}
	}

	/// <summary>
	/// active is cleared before _OnClose runs, so a window that closes itself again from _OnClose
	/// returns at once.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Close()
	{
		if (this.active)
		{
			this.active = false;
			this._OnClose();
			base.gameObject.SetActive(false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _Update()
	{
		if (this.active)
		{
			this._OnUpdate();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void _LateUpdate()
	{
		if (this.active)
		{
			this._OnLateUpdate();
		}
	}

	public virtual void _OnCreate()
	{
	}

	public virtual void _OnDestroy()
	{
	}

	public virtual bool _OnInit()
	{
		return true;
	}

	public virtual void _OnFree()
	{
	}

	public virtual void _OnRegEvent()
	{
	}

	public virtual void _OnUnregEvent()
	{
	}

	public virtual void _OnOpen()
	{
	}

	public virtual void _OnClose()
	{
	}

	public virtual void _OnUpdate()
	{
	}

	public virtual void _OnLateUpdate()
	{
	}
}

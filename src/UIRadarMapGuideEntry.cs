/*
 * Places one radar map marker. Set stores the marker type and its position relative to the map
 * camera. _OnOpen picks the map camera, the panel width and the sprite for the type. Each late
 * update moves the marker to that offset from the camera, passed through
 * UIMinimap.TrimToTransparentCircle. Set must come before _OnOpen for the type sprite to apply,
 * and _OnOpen must run before the late update so that mapCam is set.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIRadarMapGuideEntry : ManualBehaviour
{
	[SerializeField]
	public UIZS_RadarMap parent;

	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public Image markIcon;

	[SerializeField]
	public Sprite arrowSprite;

	[SerializeField]
	public Sprite baseSprite;

	[SerializeField]
	public Sprite hiveSprite;

	[SerializeField]
	public Sprite tinderSprite;

	[NonSerialized]
	public ERadarMapGuideType guideType;

	[NonSerialized]
	public int objId;

	[NonSerialized]
	public int itemId;

	[NonSerialized]
	public Vector3 rpos;

	public Camera mapCam;

	public float parentWidth;

	public float maxDist;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Set(ERadarMapGuideType _guideType, Vector3 _rpos)
	{
		this.guideType = _guideType;
		this.rpos = _rpos;
		this.markIcon.sprite = this.baseSprite;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		if (this.parent != null)
		{
			this.mapCam = this.parent.control.genCam;
			this.parentWidth = this.parent.skMapPanel.rectTransform.sizeDelta.x;
		}
		else
		{
			// Without a parent, the width defaults to 48 and mapCam stays unset.
			this.parentWidth = 48f;
		}
		if (this.guideType == ERadarMapGuideType.Construction)
		{
			// A missing type sprite falls back to baseSprite.
			this.markIcon.sprite = (this.hiveSprite ? this.hiveSprite : this.baseSprite);
		}
		if (this.guideType == ERadarMapGuideType.SelfTinder)
		{
			this.markIcon.sprite = (this.tinderSprite ? this.tinderSprite : this.baseSprite);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
		Vector3 right = Vector3.right * this.mapCam.aspect * this.mapCam.orthographicSize;
		Vector3 forward = Vector3.forward * this.mapCam.orthographicSize;
		// The divisions here and the × 2 × right or forward below cancel, so worldPos is the
		// camera position plus (rpos.x, 0, rpos.z) whenever aspect and orthographicSize are
		// non-zero.
		Vector3 offset = new Vector3(this.rpos.x / right.x / 2f, 0f, this.rpos.z / forward.z / 2f);
		Vector3 worldPos = this.mapCam.transform.position + offset.x * right * 2f + offset.z * forward * 2f;
		Vector3 pos = UIMinimap.TrimToTransparentCircle(worldPos, 0f);
		this.rectTrans.position = pos;
		// maxDist compares the overlay-scaled map half-width with the marker's distance from the
		// camera, both reduced by parentWidth. It is not updated for a marker sitting exactly at
		// the camera.
		if ((worldPos - this.mapCam.transform.position).magnitude > 0f)
		{
			this.maxDist = (UIRoot.instance.overlayCanvas.transform.localScale.x * this.mapCam.orthographicSize * this.mapCam.aspect - this.parentWidth) / ((worldPos - this.mapCam.transform.position).magnitude - this.parentWidth);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnObjectChange()
	{
	}
}

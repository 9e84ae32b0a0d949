/*
 * Runs the globe map mode. Opening captures the player's game camera, switches the cursor and
 * input to the globe map, and sets the fade target to full. Each update counts down a half-second
 * entry delay, eases the stored yaw and pitch toward the camera, ticks the teleport timers and
 * moves the fade. LocalPlanetTeleport turns a map position into a camera pose on the local planet
 * and then closes the mode; closing restores Fly input and drops the camera reference. When a
 * fade-out reaches zero, the window is destroyed through the UI game object, and gameCamera is
 * only set between _OnOpen and _OnClose.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class UIGlobemap : ManualBehaviour
{
	public UIGame uiGame;

	public GameCamera gameCamera;

	/// <summary>
	/// Current fade level, moved by DoFade toward fadeTarget at fadeSpeed per second and clamped to
	/// the target; going from 0 to 1 takes about 0.83 s.
	/// </summary>
	public float fade;

	public float fadeTarget;

	public const float minFade = 0f;

	public const float maxFade = 1f;

	public const float fadeSpeed = 1.2f;

	/// <summary>
	/// Stored camera yaw and pitch in radians, used to build start_rotation and written back after
	/// a teleport.
	/// </summary>
	public float origin_yaw;

	public float origin_pitch;

	public Quaternion start_rotation;

	public bool isShieldVisible;

	/// <summary>
	/// Seconds left before the input switches from DigitalKey to FreeMode; _OnOpen sets it to 0.5.
	/// </summary>
	public float modeEnterTime;

	[Header("teleport")]
	public CircleGizmo teleportGizmo0;

	public CircleGizmo teleportGizmo1;

	/// <summary>
	/// Cooldown counted down by TeleportLogic and floored at 0 once it drops below 0.001.
	/// </summary>
	public float teleportCd;

	public float mouseRPressingTime;

	public float gizmoRadius;

	public float bodyRadius;

	public Vector3 teleportTargetPos;

	public bool hasTeleported;

	public float th;

	public bool ignoreTeleport;

	public float h;

	public bool modeReady
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return true;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		UISandboxTools.activeSandboxToolsOn = false;
		VFInput._globemap = true;
		this.fadeTarget = maxFade;
		UIGalaxySelect.isMenuDisplaying = false;
		UIRoot.instance.uiGame.galaxySelect._Close();
		this.gameCamera = GameMain.mainPlayer.controller.gameCamera;
		this.origin_yaw = this.gameCamera.yaw;
		this.origin_pitch = 0.233f;
		// origin_pitch and origin_yaw are radians and Euler takes degrees.
		this.start_rotation = Quaternion.Euler(this.origin_pitch * Mathf.Rad2Deg, this.origin_yaw * Mathf.Rad2Deg, 0f);
		GameMain.mainPlayer.controller.SetCursorAndInput(VFCursor.globemap, Player.EInputState.DigitalKey);
		// For the first 0.5 s the input stays DigitalKey; _OnUpdate switches it to FreeMode when
		// this count runs out.
		this.modeEnterTime = 0.5f;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		GameMain.mainPlayer.controller.SetInputState(Player.EInputState.Fly);
		VFInput._globemap = false;
		this.gameCamera = null;
		this.CloseImmediate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		if (VFInput.map)
		{
			UIRoot.instance.uiGame.ShutAllFunctionWindow();
		}
		// While the count runs, each frame keeps 5/6 of the stored value and adds 1/6 of the
		// camera's. Starting from 0 toward a camera yaw of 0.6, it goes 0.1, then about 0.183.
		if (this.modeEnterTime > 0f)
		{
			this.modeEnterTime -= Time.deltaTime;
			if (this.modeEnterTime <= 0f)
			{
				GameMain.mainPlayer.controller.SetCursorAndInput(VFCursor.globemap, Player.EInputState.FreeMode);
			}
			if (GameCamera.instance != null)
			{
				this.origin_yaw = (this.origin_yaw * 5f + this.gameCamera.yaw) / 6f;
				this.origin_pitch = (this.origin_pitch * 5f + this.gameCamera.pitch) / 6f;
			}
		}
		this.TeleportLogic();
		this.DoFade();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DoFade()
	{
		// Only one direction runs per frame, and nothing changes once fade equals fadeTarget.
		if (this.fade < this.fadeTarget)
		{
			this.FadeIn();
			return;
		}
		if (this.fade > this.fadeTarget)
		{
			this.FadeOut();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FadeIn()
	{
		this.fade += Time.deltaTime * fadeSpeed;
		if (this.fade >= this.fadeTarget)
		{
			this.fade = this.fadeTarget;
		}
		// Runs once, on the frame the fade first reaches full, because DoFade stops calling FadeIn
		// once fade equals the target.
		if (this.fade >= maxFade)
		{
			this.ResetPlanetPoser();
			return;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FadeOut()
	{
		this.fade -= Time.deltaTime * fadeSpeed;
		if (this.fade <= this.fadeTarget)
		{
			this.fade = this.fadeTarget;
		}
		// At zero the globemap window is destroyed through the UI game, not merely closed.
		if (this.fade <= minFade)
		{
			UIRoot.instance.uiGame.QuickDestroyWindow(UIWindowType.Globemap);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ResetPlanetPoser()
	{
		// Only clears isShieldVisible, in the menu demo or while VFInput.controlling is set;
		// otherwise it leaves the flag unchanged.
		if (DSPGame.IsMenuDemo)
		{
			this.isShieldVisible = false;
			return;
		}
		if (VFInput.controlling)
		{
			this.isShieldVisible = false;
			return;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void TeleportLogic()
	{
		// The timers step by a fixed 0.016666668 per call rather than by Time.deltaTime, so their
		// real-time length follows the frame rate. mouseRPressingTime only grows here.
		this.mouseRPressingTime += 0.016666668f;
		if (this.teleportCd >= 0.001f)
		{
			this.teleportCd -= 0.016666668f;
		}
		else
		{
			this.teleportCd = 0f;
		}
		// While th is at least 0.001 it counts down and the method returns early; once it falls
		// below that, it is zeroed and hasTeleported is cleared.
		if (this.th >= 0.001f)
		{
			this.th -= 0.016666668f;
			return;
		}
		this.th = 0f;
		this.hasTeleported = false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetTeleportGizmo(Vector3 pos)
	{
		// Steps from pos toward the planet centre by bodyRadius, then converts that point into the
		// centre transform's local space. The second gizmo is placed at the mirror point through
		// the centre.
		Vector3 localPos = GameMain.localPlanet.gameObjectCenter.InverseTransformPoint((GameMain.localPlanet.gameObjectCenter.position - pos).normalized * this.bodyRadius + pos);
		this.teleportGizmo0.pos = localPos;
		this.teleportGizmo1.pos = -localPos;
		this.teleportGizmo0.customRadius = this.gizmoRadius;
		this.teleportGizmo1.customRadius = this.gizmoRadius;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetTeleportPercent(float percent)
	{
		// Negative values clamp to 0, while values above 1 pass through unchanged.
		if (percent < 0f)
		{
			percent = 0f;
		}
		this.teleportGizmo0.percent = percent;
		this.teleportGizmo1.percent = percent;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LocalPlanetTeleport(Vector3 pos)
	{
		// Without a local planet nothing happens and the map stays open.
		if (GameMain.localPlanet == null)
		{
			return;
		}
		VectorLF3 planetPos = GameMain.localPlanet.uPosition;
		float height = GameMain.localPlanet.realRadius + GameMain.mainPlayer.controller.capsuleCollider.height;
		// pos.x and pos.z, divided by the planet radius, are used as angles in radians: yaw comes
		// from x and pitch from −z. With realRadius 200 and pos.x 100, the yaw is 0.5 rad, about
		// 28.6°.
		Quaternion rotation = Quaternion.Euler(0f, (float)(pos.x / (double)GameMain.localPlanet.realRadius * Mathf.Rad2Deg), 0f) * Quaternion.Euler((float)(-(float)(pos.z / (double)GameMain.localPlanet.realRadius) * Mathf.Rad2Deg), 0f, 0f);
		// height is the planet radius plus the player capsule height. The pose stands that far from
		// the planet centre along the rotated up vector.
		Vector3 up = rotation * Vector3.up;
		this.gameCamera.localPlanetPose = new VectorLF3(planetPos.x + (double)up.x * height, planetPos.y + (double)up.y * height, planetPos.z + (double)up.z * height);
		this.gameCamera.localPlanetRot = rotation * this.start_rotation;
		// The camera orientation is the surface rotation followed by the start orientation from
		// _OnOpen. eulerAngles gives degrees in [0, 360), so the stored yaw and pitch come back as
		// radians in [0, 2π).
		this.gameCamera.yaw = (this.origin_yaw = this.gameCamera.localPlanetRot.eulerAngles.y / Mathf.Rad2Deg);
		this.origin_pitch = this.gameCamera.localPlanetRot.eulerAngles.x / Mathf.Rad2Deg;
		this.CloseImmediate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CloseImmediate()
	{
		// Clears the shared hover flag before asking the UI game's globemap to close.
		UIButton.isAnyHovering = false;
		UIRoot.instance.uiGame.globemap._Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void NKey()
	{
	}
}

/*
 * Drives the radar map's 3D scene. Creation copies the sun material for the star body, derives
 * scaleRatio from the globe object's scale, and registers the component in DSPGame.globemap;
 * destruction releases both render textures and clears that registration. Opening places the
 * camera and the player dot from the player's position divided by scaleRatio, then builds one
 * orbit object per planet of the local star. Orbit objects are reused across opens when the planet
 * count matches, and rebuilt when it does not.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Profiling;

public class UIRadarMap3DControl : ManualBehaviour
{
	public Camera cam;

	public Camera genCam;

	public RenderTexture rtex;

	public RenderTexture rtex_2;

	public MeshRenderer globeBodyRenderer;

	public Renderer playerDot;

	public GameObject spaceGlobeObject;

	public Transform planetarySystemTrans;

	public Renderer starBodyRenderer;

	public UIRadarMapPlanetOrbit planetOrbitPrefab;

	[NonSerialized]
	public UIRadarMapPlanetOrbit[] planetOrbits;

	[NonSerialized]
	public Material starmat;

	[NonSerialized]
	public double scaleRatio;

	public StarData showingStar;

	/// <summary>
	/// Cached from cam's target texture on first read.
	/// </summary>
	public RenderTexture renderTexture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (this.rtex == null)
			{
				this.rtex = this.cam.targetTexture;
			}
			return this.rtex;
		}
	}

	/// <summary>
	/// Falls back to this object's own Camera when genCam is unset, then caches that camera's
	/// target texture.
	/// </summary>
	public RenderTexture genRenderTexture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (this.genCam == null)
			{
				this.genCam = base.GetComponent<Camera>();
			}
			if (this.rtex_2 == null)
			{
				this.rtex_2 = this.genCam.targetTexture;
			}
			return this.rtex_2;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		GameObject gameObject = GameObject.Find("Static/solar-system");
		if (gameObject != null)
		{
			// Instantiates a copy, so changes to the star body's material leave the scene sun's
			// shared material alone. Without the scene object, the star body keeps its own
			// material.
			this.starmat = UnityEngine.Object.Instantiate<Material>(gameObject.transform.Find("sun-dsp").GetComponent<MeshRenderer>().sharedMaterial);
			this.starBodyRenderer.GetComponent<MeshRenderer>().sharedMaterial = this.starmat;
		}
		// Divisor that maps world positions into globe units; a globe scale x of 1000 gives
		// 2,140,000.
		this.scaleRatio = 2140000000.0 / this.spaceGlobeObject.transform.localScale.x;
		DSPGame.globemap = this;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
		RenderTexture renderTexture = this.renderTexture;
		RenderTexture genRenderTexture = this.genRenderTexture;
		// Release frees the texture's GPU memory before Destroy removes the asset, and the cache
		// field is then cleared.
		if (null != renderTexture)
		{
			renderTexture.Release();
			UnityEngine.Object.Destroy(renderTexture);
			this.rtex = null;
		}
		if (null != genRenderTexture)
		{
			genRenderTexture.Release();
			UnityEngine.Object.Destroy(genRenderTexture);
			this.rtex_2 = null;
		}
		DSPGame.globemap = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		// scaleRatio from _OnCreate must already be set, because the camera and player placement
		// divide by it.
		this.DetermineCamera();
		this.DetermineGlobeMaterial();
		this.DeterminePlayer();
		this.DeterminePlanetarySystem();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnLateUpdate()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineRatio()
	{
		// Computes v = scaleRatio × physicsRadius × 4 in float, and ends the game when there is no
		// local star or v falls outside [2, 64000].
		if (GameMain.data == null || GameMain.data.localStar == null || ((float)((double)((float)this.scaleRatio * GameMain.data.localStar.physicsRadius) * 2.0) * 2f < 2f || (float)((double)((float)this.scaleRatio * GameMain.data.localStar.physicsRadius) * 2.0) * 2f > 64000f))
		{
			DSPGame.EndGame();
			return;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineGlobeMaterial()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DeterminePlanetarySystem()
	{
		// Missing game or galaxy data ends the game instead of drawing the system.
		if (GameMain.data == null || GameMain.data.galaxy == null || GameMain.data.galaxy.stars == null)
		{
			DSPGame.EndGame();
			return;
		}
		this.showingStar = GameMain.data.localStar;
		this.FormPlanetarySystem(this.showingStar);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void FormPlanetarySystem(StarData star)
	{
		if (star == null)
		{
			return;
		}
		if (star.type == EStarType.BlackHole || star.type == EStarType.NeutronStar)
		{
			// Black holes and neutron stars use layer 19, and all other star types use layer 3.
			this.starBodyRenderer.gameObject.layer = 19;
		}
		else
		{
			this.starBodyRenderer.gameObject.layer = 3;
		}
		// The orbit scale is planetCount × 120 clamped to [64, 2000]: 5 planets give 600, 20 give
		// 2000, and 0 give 64.
		float orbitScale = Mathf.Max(64f, Mathf.Min(2000f, star.planetCount * 120f));
		// The array is reallocated only when its length differs from the planet count, and the old
		// orbit objects are destroyed first. Systems with the same count reuse them.
		if (this.planetOrbits == null || this.planetOrbits.Length != star.planetCount)
		{
			if (this.planetOrbits != null)
			{
				foreach (UIRadarMapPlanetOrbit orbit in this.planetOrbits)
				{
					if (orbit != null)
					{
						UnityEngine.Object.Destroy(orbit.gameObject);
					}
				}
			}
			this.planetOrbits = new UIRadarMapPlanetOrbit[star.planetCount];
		}
		PlanetData[] planets = star.planets;
		for (int j = 0; j < Mathf.Min(star.planetCount, this.planetOrbits.Length); j++)
		{
			PlanetData planet = planets[j];
			if (this.planetOrbits[j] == null)
			{
				this.planetOrbits[j] = UnityEngine.Object.Instantiate<UIRadarMapPlanetOrbit>(this.planetOrbitPrefab, this.planetarySystemTrans);
				// renderer.material makes a per-orbit material instance, which
				// UIRadarMapPlanetOrbit destroys when the orbit object goes away.
				this.planetOrbits[j].planetMat = this.planetOrbits[j].planetBodyRenderer.material;
			}
			this.planetOrbits[j].transform.rotation = planet.runtimeOrbitRotation * Quaternion.Euler(0f, 90f, 0f);
			this.planetOrbits[j].transform.localScale = new Vector3(orbitScale, orbitScale, orbitScale);
			// Body scale and x position are divided by orbitScale to cancel the parent's scale, so
			// the body's offset in the parent's frame is 0.5 × orbitRadius / orbitScaler whatever
			// orbitScale is.
			this.planetOrbits[j].planetBodyRenderer.transform.localScale = Vector3.one * (float)(0.003030303 * planet.radius / orbitScale);
			this.planetOrbits[j].planetBodyRenderer.transform.localPosition = new Vector3((float)(0.5 * ((double)planet.orbitRadius / star.orbitScaler / orbitScale)), 0.01f, 0f);
			this.planetOrbits[j].planetBodyRenderer.transform.localRotation = planet.runtimeSystemRotation;
			// Loaded planets use their real map colour; the rest use the display colour.
			this.planetOrbits[j].planetMat.SetColor("_Color", planet.loaded ? planet.realMapColor : planet.displayMapColor);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DetermineCamera()
	{
		if (GameMain.mainPlayer == null)
		{
			return;
		}
		// Player position in globe units. Inside 0.393 units, the camera sits 0.213 × 1.84116 ≈
		// 0.392 from the centre along the player's direction; otherwise it sits at 0.213. In both
		// cases it looks at the centre.
		Vector3 playerPos = new Vector3((float)(GameMain.mainPlayer.position.x / this.scaleRatio), (float)(GameMain.mainPlayer.position.y / this.scaleRatio), (float)(GameMain.mainPlayer.position.z / this.scaleRatio));
		if (playerPos.magnitude < 0.393f)
		{
			base.transform.position = playerPos.normalized * 0.213f * 1.84116f;
		}
		else
		{
			base.transform.position = playerPos.normalized * 0.213f;
		}
		base.transform.rotation = Quaternion.LookRotation(-base.transform.position);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DeterminePlayer()
	{
		if (GameMain.mainPlayer == null)
		{
			return;
		}
		Vector3 localPosition = new Vector3((float)(GameMain.mainPlayer.position.x / this.scaleRatio), (float)(GameMain.mainPlayer.position.y / this.scaleRatio), (float)(GameMain.mainPlayer.position.z / this.scaleRatio));
		// Inside 0.393 units the dot is placed at 0.3 × 1.84116 ≈ 0.552 with render queue 3101;
		// outside, it goes at 0.41 with queue 3001, so the near case draws later.
		if (localPosition.magnitude < 0.393f)
		{
			this.playerDot.material.renderQueue = 3101;
			localPosition = localPosition.normalized * 0.3f * 1.84116f;
		}
		else
		{
			this.playerDot.material.renderQueue = 3001;
			localPosition = localPosition.normalized * 0.41f;
		}
		this.playerDot.transform.rotation = Quaternion.LookRotation(-localPosition);
		this.playerDot.transform.localPosition = localPosition;
	}
}

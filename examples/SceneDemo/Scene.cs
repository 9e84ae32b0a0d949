/*
 * Builds in code the game data and the UI that the demo and the tests start from. BuildGame makes
 * three stars with three, two and one planets, the astro pose table, history entries, one ship,
 * one carrier and a player with a camera. It then publishes the data through GameMain.data.
 * BuildUI makes an inactive UI root whose windows start inactive and have their fields wired to
 * freshly made children and prefabs. Start then activates the root, and Frame runs one engine
 * frame. Every UI object goes through the Add helper.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the game's scene and a saved game would hold: a small galaxy as game data,
/// the player and camera, and the UI root with UIGame, its windows and the objects their serialized
/// fields reference. The example and the tests both start from here.
/// </summary>
public static class Scene
{
	public static GameData BuildGame()
	{
		GameData data = new GameData { galaxy = new GalaxyData(), history = new GameHistoryData(), spaceSector = new SpaceSector(), galacticTransport = new GalacticTransport() };
		GalaxyData galaxy = data.galaxy;
		galaxy.starCount = 3;
		galaxy.stars = new StarData[3];
		// The table holds 40,201 poses. Stars sit at index × 200 + 100 (100, 300, 500) and planets
		// at id × 200, so the largest planet id, 201, lands at 40,200, the last slot.
		galaxy.astroPoses = new AstroData[201 * 200 + 1];
		string[] starNames = { "Alpha", "Beta", "Gamma" };
		int[] planetCounts = { 3, 2, 1 };
		for (int s = 0; s < 3; s++)
		{
			// Only star 1, Beta, is a neutron star; Alpha and Gamma are main-sequence stars.
			StarData star = new StarData { id = s, index = s, displayName = starNames[s], type = s == 1 ? EStarType.NeutronStar : EStarType.MainSeqStar, physicsRadius = 1E-06f, orbitScaler = 1f, planetCount = planetCounts[s], planets = new PlanetData[planetCounts[s]] };
			galaxy.stars[s] = star;
			// Stars are spaced 2000 apart along x: 0, 2000 and 4000.
			galaxy.astroPoses[s * 200 + 100].uPosition = new VectorLF3(s * 2000.0, 0.0, 0.0);
			for (int p = 0; p < star.planetCount; p++)
			{
				PlanetData planet = Scene.BuildPlanet(star, p);
				star.planets[p] = planet;
				// Planet p of star s sits at (s × 2000 + 10(p + 1), 5p, 0), so planet 2 of star 0
				// is at (30, 10, 0). The pose is copied into the planet after BuildPlanet returns.
				galaxy.astroPoses[planet.id * 200].uPosition = new VectorLF3(s * 2000.0 + 10.0 * (p + 1), 5.0 * p, 0.0);
				planet.uPosition = galaxy.astroPoses[planet.id * 200].uPosition;
			}
		}
		// Planet id 201 is Gamma's only planet, the one DetermineMessageMark finds by planetId.
		data.history.globalMessages = new MessageData[] { new MessageData { planetId = 201 } };
		// Planet 1 has vein types 1, 2 and 15. Types 1 and 15 are marked observed; type 2 is not.
		data.history.observedPlanetResources.Add((1, 1));
		data.history.observedPlanetResources.Add((1, 15));
		// Only slot 1 of the two-slot pool holds a ship, in flight (state 2) at (15, 1, 0); slot 0
		// keeps the default state 0.
		data.galacticTransport.shipRenderer = new LogisticShipRenderer { carCapacity = 2, carPool = new LogisticShipRenderer.ShipRenderingData[2] };
		data.galacticTransport.shipRenderer.carPool[1] = new LogisticShipRenderer.ShipRenderingData { state = 2, uPos = new VectorLF3(15.0, 1.0, 0.0), planetOrId = 0, otherGId = 1 };
		data.spaceSector.relRot = Quaternion.identity;
		data.spaceSector.dfCarrierRenderer = new DFCarrierRenderer { capacity = 1, pool = new DFCarrierRenderer.CarrierRenderingData[1] };
		// One carrier in space (uStatus 2) at (30, 0, 20), with starId 1.
		data.spaceSector.dfCarrierRenderer.pool[0] = new DFCarrierRenderer.CarrierRenderingData { uStatus = 2, uPos = new VectorLF3(30.0, 0.0, 20.0), starId = 1 };
		// The collider is added when the object is made, so GetComponent two lines down finds it.
		GameObject playerObject = new GameObject("Player", typeof(CapsuleCollider));
		PlayerController controller = playerObject.AddComponent<PlayerController>();
		controller.capsuleCollider = playerObject.GetComponent<CapsuleCollider>();
		controller.gameCamera = new GameObject("Main Camera").AddComponent<GameCamera>();
		controller.gameCamera.yaw = 0.8f;
		controller.gameCamera.pitch = 0.4f;
		data.mainPlayer = new Player { controller = controller, uPosition = new VectorLF3(10.0, 0.0, 0.0), position = new Vector3(1E+08f, 2E+08f, 3E+08f) };
		data.localStar = galaxy.stars[0];
		data.localPlanet = galaxy.stars[0].planets[0];
		// Set last, once the player and local planet are in place. GameMain's mainPlayer,
		// localPlanet and history read through it.
		GameMain.data = data;
		return data;
	}

	private static PlanetData BuildPlanet(StarData star, int index)
	{
		// For index 0, 1 and 2: id is star id × 100 + index + 1 (1, 2, 3 for star 0), theme is 1,
		// 2, 1, realRadius is 200, 300, 400 and orbitRadius is 1.5, 3, 4.5. Only the first planet
		// of each star is loaded.
		PlanetData planet = new PlanetData { id = star.id * 100 + index + 1, index = index, star = star, theme = 1 + index % 2, realRadius = 200f + 100f * index, radius = 200f, orbitRadius = 1.5f * (index + 1), waterPercent = 37.5f, loaded = index == 0 };
		planet.displayName = star.displayName + " " + (index + 1);
		planet.displayNameId = planet.id;
		// Even indices are Ocean and odd ones Lava.
		planet.str_typing = index % 2 == 0 ? "Ocean" : "Lava";
		planet.str_size = "Medium";
		planet.str_temperature = "15";
		planet.str_rotationT = "Day 0.6 h";
		planet.str_landPercent = "Land 40%";
		planet.orbitPeriodString = "120 days";
		// Both strings are built from orbitRadius: 1.5 gives "1.5 AU" and, times 40, "60 km".
		planet.orbitRadiusString = planet.orbitRadius + " AU";
		planet.orbitRadiusStringEx = planet.orbitRadius * 40 + " km";
		planet.rotationPeriodString = "36 h";
		planet.orbitInclinationString = "3.2°";
		planet.obliquityString = "12.5°";
		planet.orbitLongitude = "45.0°";
		planet.realMapColor = new Color(0.2f, 0.4f, 0.8f);
		planet.displayMapColor = new Color(0.5f, 0.5f, 0.5f);
		planet.runtimeOrbitRotation = Quaternion.Euler(10f * index, 0f, 0f);
		planet.runtimeSystemRotation = Quaternion.Euler(0f, 30f * index, 0f);
		planet.gameObjectCenter = new GameObject(planet.displayName).transform;
		planet.gameObjectCenter.position = planet.uPosition;
		// Veins: the first planet has types 1, 2 and 15; the second types 0 and 3; others none.
		int[][] veins = { new int[] { 1, 1, 2, 15 }, new int[] { 0, 3, 3 }, new int[0] };
		// Mathf.Min sends index 2 and above to the empty list, so every planet past the second has
		// no veins.
		int[] types = veins[Mathf.Min(index, 2)];
		// Slot 0 stays empty and veins fill from slot 1, so the pool holds two slots more than the
		// vein count. veinCursor is one past the last filled slot: four types give a pool of 6,
		// slots 1 to 4 filled and a cursor of 5.
		planet.factory = new PlanetFactory { veinCursor = types.Length + 1, veinPool = new VeinData[types.Length + 2] };
		for (int i = 0; i < types.Length; i++)
		{
			// Amounts grow with position: 1000 for the first vein, 2000 for the second, and so on.
			planet.factory.veinPool[i + 1] = new VeinData { id = i + 1, type = types[i], amount = 1000 * (i + 1) };
		}
		return planet;
	}

	/// <summary>
	/// Each object is made with a RectTransform and parented without keeping its world position.
	/// GetComponent is tried first, so asking for Transform or RectTransform returns the one that
	/// exists instead of adding another. A null parent leaves the object at the top level, as with
	/// the prefabs.
	/// </summary>
	private static T Add<T>(string name, Transform parent) where T : Component, new()
	{
		GameObject go = new GameObject(name, typeof(RectTransform));
		go.transform.SetParent(parent, false);
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	private static T Window<T>(string name, UIGame uiGame) where T : ManualBehaviour, new()
	{
		// The window starts inactive, so its GameObject stays hidden until ManualBehaviour._Open
		// shows it.
		T window = Scene.Add<T>(name, uiGame.transform);
		window.gameObject.SetActive(false);
		return window;
	}

	/// <summary>The UI root and everything under it, inactive: the engine wakes it with Start.</summary>
	public static UIRoot BuildUI()
	{
		GameObject solar = new GameObject("Static");
		Transform system = Scene.Add<Transform>("solar-system", solar.transform).transform;
		new GameObject("sun-dsp").AddComponent<MeshRenderer>().transform.SetParent(system);
		// The lookup is by name, so it must match the name given on the line above.
		system.Find("sun-dsp").GetComponent<MeshRenderer>().sharedMaterial = new Material { name = "sun" };
		GameObject rootObject = new GameObject("UI Root");
		// Deactivated before any component is added, so the root's Awake waits for Start, after
		// every field below is wired.
		rootObject.SetActive(false);
		UIRoot root = rootObject.AddComponent<UIRoot>();
		root.overlayCanvas = Scene.Add<Canvas>("Overlay Canvas", rootObject.transform);
		root.overlayCanvas.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		UIGame uiGame = root.uiGame = Scene.Add<UIGame>("Game UI", rootObject.transform);
		uiGame.globemap = Scene.Window<UIGlobemap>("Globemap", uiGame);
		uiGame.globemap.uiGame = uiGame;
		// Both gizmos are children of the globemap window.
		uiGame.globemap.teleportGizmo0 = Scene.Add<CircleGizmo>("teleport-gizmo-0", uiGame.globemap.transform);
		uiGame.globemap.teleportGizmo1 = Scene.Add<CircleGizmo>("teleport-gizmo-1", uiGame.globemap.transform);
		uiGame.globemap.gizmoRadius = 3f;
		uiGame.globemap.bodyRadius = 1.5f;
		uiGame.galaxySelect = Scene.Window<UIGalaxySelect>("Galaxy Select", uiGame);
		uiGame.dysonmap = Scene.Window<UIDysonMap>("Dyson Map", uiGame);
		uiGame.dysonmap.displayBuffSelection = new List<string> { "All", "Orbits", "Shells" };
		uiGame.galaxyDetail = Scene.Window<UIGalaxyDetail>("Galaxy Detail", uiGame);
		uiGame.researchQueue = Scene.Window<UIResearchQueue>("Research Queue", uiGame);
		uiGame.starDetail = Scene.Window<UIStarDetail>("Star Detail", uiGame);
		uiGame.starInspector = Scene.Window<UIStarInspector>("Star Inspector", uiGame);
		uiGame.planetDetail = Scene.BuildPlanetDetail(uiGame);
		uiGame.spaceGuide = Scene.Window<UISpaceGuide>("Space Guide", uiGame);
		// The cast holds because Add makes every object with a RectTransform.
		uiGame.spaceGuide.rectTrans = (RectTransform)uiGame.spaceGuide.transform;
		uiGame.spaceGuide.entryPool = new List<UISpaceGuideEntry>();
		// The prefab has no parent, so it sits outside the UI root.
		uiGame.spaceGuide.entryPrefab = Scene.Add<UISpaceGuideEntry>("Space Guide Entry", null);
		uiGame.spaceGuide.entryPrefab.rectTrans = (RectTransform)uiGame.spaceGuide.entryPrefab.transform;
		uiGame.spaceGuide.entryPrefab.nameText = Scene.Add<Text>("name", uiGame.spaceGuide.entryPrefab.transform);
		uiGame.radarMap = Scene.BuildRadarMap(uiGame);
		return root;
	}

	private static UIPlanetDetail BuildPlanetDetail(UIGame uiGame)
	{
		UIPlanetDetail detail = Scene.Window<UIPlanetDetail>("Planet Detail", uiGame);
		Transform t = detail.transform;
		detail.uiGame = uiGame;
		detail.briefRect = Scene.Add<RectTransform>("brief", t);
		detail.details = Scene.Add<RectTransform>("details", t);
		detail.planetBackContentRect = Scene.Add<RectTransform>("res-content", t);
		detail.nameInput = Scene.Add<InputField>("name-input", t);
		detail.typeText = Scene.Add<Text>("type-text", t);
		detail.displayCombo = Scene.Add<UIComboBox>("display-combo", t);
		// A light-grey label under the combo box.
		Scene.Add<Text>("Text", detail.displayCombo.transform).color = new Color(0.8f, 0.8f, 0.8f);
		detail.orbitRadiusValueText = Scene.Add<Text>("orbit-radius", t);
		detail.orbitRadiusValueTextEx = Scene.Add<Text>("orbit-radius-ex", t);
		detail.orbitPeriodValueText = Scene.Add<Text>("orbit-period", t);
		detail.rotationPeriodValueText = Scene.Add<Text>("rotation-period", t);
		detail.inclinationValueText = Scene.Add<Text>("inclination", t);
		detail.longiAscValueText = Scene.Add<Text>("longitude", t);
		detail.obliquityValueText = Scene.Add<Text>("obliquity", t);
		detail.planetBrief = Scene.Add<Text>("brief-text", t);
		detail.trslBg = Scene.Add<RectTransform>("trsl-bg", t).gameObject;
		detail.imgBg = Scene.Add<RectTransform>("img-bg", t).gameObject;
		detail.scrollBar = Scene.Add<RectTransform>("scroll-bar", t).gameObject;
		detail.detailGroup = Scene.Add<CanvasGroup>("detail-group", t);
		detail.briefGroup = Scene.Add<CanvasGroup>("brief-group", t);
		// The row prefab lives outside the UI root. Its label, value, icon and button children are
		// wired to its fields, and a Button is added to the icon-button object.
		UIResAmountEntry entry = detail.entryPrafab = Scene.Add<UIResAmountEntry>("Res Amount Entry", null);
		entry.rectTrans = (RectTransform)entry.transform;
		entry.labelText = Scene.Add<Text>("label", entry.transform);
		entry.valueText = Scene.Add<Text>("value", entry.transform);
		entry.iconImage = Scene.Add<Image>("icon", entry.transform);
		entry.iconButton = Scene.Add<UIButton>("icon-button", entry.transform);
		entry.iconButton.button = entry.iconButton.gameObject.AddComponent<Button>();
		entry.iconVein = new Sprite { name = "icon-vein" };
		entry.iconHide = new Sprite { name = "icon-hide" };
		entry.normalColor = new Color(1f, 1f, 1f);
		entry.highlightColor = Color.cyan;
		return detail;
	}

	private static UIZS_RadarMap BuildRadarMap(UIGame uiGame)
	{
		UIZS_RadarMap radar = Scene.Window<UIZS_RadarMap>("Radar Map", uiGame);
		radar.skMapPanel = Scene.Add<Image>("map-panel", radar.transform);
		radar.skMapPanel.rectTransform.sizeDelta = new Vector2(0.001f, 0.001f);
		UIRadarMap3DControl control = radar.control = Scene.Add<UIRadarMap3DControl>("Radar 3D", radar.transform);
		// genCam sits on the control's own object and cam on a child; each renders into its own
		// RenderTexture.
		control.genCam = control.gameObject.AddComponent<Camera>();
		control.genCam.targetTexture = new RenderTexture { name = "radar-gen" };
		control.genCam.orthographicSize = 0.5f;
		control.cam = Scene.Add<Camera>("radar-cam", control.transform);
		control.cam.targetTexture = new RenderTexture { name = "radar" };
		control.spaceGlobeObject = Scene.Add<Transform>("space-globe", control.transform).gameObject;
		control.planetarySystemTrans = Scene.Add<Transform>("planetary-system", control.spaceGlobeObject.transform).transform;
		control.globeBodyRenderer = Scene.Add<MeshRenderer>("globe-body", control.spaceGlobeObject.transform);
		control.starBodyRenderer = Scene.Add<MeshRenderer>("star-body", control.planetarySystemTrans);
		control.playerDot = Scene.Add<MeshRenderer>("player-dot", control.spaceGlobeObject.transform);
		// Render queue 3000, which the demo prints for the player dot.
		control.playerDot.sharedMaterial = new Material { name = "dot", renderQueue = 3000 };
		control.planetOrbitPrefab = Scene.Add<UIRadarMapPlanetOrbit>("Planet Orbit", null);
		control.planetOrbitPrefab.planetBodyRenderer = Scene.Add<MeshRenderer>("planet-body", control.planetOrbitPrefab.transform);
		control.planetOrbitPrefab.planetBodyRenderer.sharedMaterial = new Material { name = "planet" };
		// Both guide entries share these two sprites.
		Sprite baseSprite = new Sprite { name = "guide-base" };
		Sprite tinderSprite = new Sprite { name = "guide-tinder" };
		radar.guideEntries = new UIRadarMapGuideEntry[2];
		for (int i = 0; i < 2; i++)
		{
			// Each entry is a child of the radar window and points back to it through parent.
			UIRadarMapGuideEntry entry = radar.guideEntries[i] = Scene.Add<UIRadarMapGuideEntry>("Guide " + i, radar.transform);
			entry.parent = radar;
			entry.rectTrans = (RectTransform)entry.transform;
			entry.markIcon = Scene.Add<Image>("mark", entry.transform);
			entry.baseSprite = baseSprite;
			entry.tinderSprite = tinderSprite;
		}
		return radar;
	}

	/// <summary>The engine wakes the UI root: UIRoot.Awake runs.</summary>
	public static void Start(UIRoot root)
	{
		root.gameObject.SetActive(true);
	}

	/// <summary>One frame of the engine: Update, then LateUpdate, with Time.deltaTime set.</summary>
	public static void Frame(UIRoot root, float deltaTime)
	{
		// deltaTime is set before the calls so both see this frame's step; Update always runs
		// before LateUpdate.
		Time.deltaTime = deltaTime;
		root.Update();
		root.LateUpdate();
	}
}

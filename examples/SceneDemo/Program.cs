/*
 * Drives the demo from Main. Scene builds the game data and an inactive UI root, and Start
 * activates the root. Each section then sets window fields or calls handlers the way a click or
 * key would, runs frames of 1/60 s through Scene.Frame and prints what the windows hold. Main sets
 * the static root and ui before any helper runs, and every helper reads them. The sections run in
 * a fixed order on one game, so a change such as a rename made in one section is still there in
 * the later ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scene, wakes the UI root, runs frames and makes the calls a
/// player's clicks reach, printing what each window shows.
/// </summary>
public static class Program
{
	/// <summary>
	/// Set once in Main from Scene.BuildUI. Frames passes it to Scene.Frame, so no frame can run
	/// before Main assigns it.
	/// </summary>
	private static UIRoot root;

	private static UIGame ui;

	/// <summary>
	/// Each pass is one engine frame of 1/60 s, running Update then LateUpdate, so Frames(12)
	/// advances the UI by 0.2 s and Frames(60) by one second.
	/// </summary>
	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Scene.Frame(Program.root, 1f / 60f);
		}
	}

	public static void Main()
	{
		GameData data = Scene.BuildGame();
		Program.root = Scene.BuildUI();
		// Start must follow BuildUI: the root is built inactive, and only this call activates it,
		// after every window field is wired.
		Scene.Start(Program.root);
		Program.ui = Program.root.uiGame;
		// One frame runs before the flags are printed, so they show each window after the root's
		// first Update and LateUpdate.
		Program.Frames(1);
		Console.WriteLine("== The game's UI starts");
		foreach (ManualBehaviour w in new ManualBehaviour[] { ui.globemap, ui.planetDetail, ui.spaceGuide, ui.radarMap, ui.galaxyDetail, ui.dysonmap })
		{
			Console.WriteLine($"  {w.name,-14} created {w.created}, inited {w.inited}, open {w.active}");
		}
		Program.PlanetDetail(data);
		Program.RadarMap(data);
		Program.Globemap(data);
	}

	private static void PlanetDetail(GameData data)
	{
		UIPlanetDetail detail = ui.planetDetail;
		Console.WriteLine("\n== Planet detail (a click on a planet in the star map)");
		detail._Open();
		// These are planet ids 1 and 3 (star id 0 × 100 + index + 1). The first has vein types 1,
		// 2 and 15, two of them marked observed in the history; the third has no veins at all.
		foreach (PlanetData planet in new PlanetData[] { data.galaxy.stars[0].planets[0], data.galaxy.stars[0].planets[2] })
		{
			detail.planet = planet;
			detail.fadeTarget = 1f;
			Program.Frames(12);
			Console.WriteLine($"  fade {detail.fade:0.00}; name \"{detail.nameInput.text}\"");
			Console.WriteLine("  " + detail.typeText.text.Replace("\n", "\n  "));
			Console.WriteLine($"  orbit {detail.orbitRadiusValueText.text} / {detail.orbitPeriodValueText.text}; rotation {detail.rotationPeriodValueText.text}; inclination {detail.inclinationValueText.text}; longitude {detail.longiAscValueText.text}; obliquity {detail.obliquityValueText.text}");
			Console.WriteLine($"  brief: {detail.planetBrief.text}");
			Console.WriteLine($"  icons: {string.Join(", ", Array.ConvertAll(detail.iconSet.sprites, (Sprite s) => s == null ? "-" : s.name))}; shown {detail.iconSet.shownSprite?.name}");
			foreach (UIResAmountEntry row in detail.entries)
			{
				Console.WriteLine($"    row [{row.labelText.text}] {row.valueText.text}  ({row.valueString})");
			}
		}
		// Setting text does not raise onEndEdit, so the handler is invoked directly with the new
		// text, as ending an edit would.
		detail.nameInput.text = "Hephaestus";
		detail.nameInput.onEndEdit.Invoke(detail.nameInput.text);
		Program.Frames(1);
		Console.WriteLine($"  renamed: planet {detail.planet.id} is now \"{detail.planet.displayName}\"");
		detail.displayCombo.OnItemClick(2);
		Console.WriteLine($"  display filter: section {detail.displayCombo.section} ({detail.displayCombo.items[2]}), galaxy detail filter {ui.galaxyDetail.displayFilter}");
		detail.fadeTarget = 0f;
		Program.Frames(15);
		Console.WriteLine($"  faded out: fade {detail.fade:0.00}, open {detail.active}, star loaded {detail.planet.star.staticDataLoaded}");
	}

	private static void RadarMap(GameData data)
	{
		UIZS_RadarMap radar = ui.radarMap;
		Console.WriteLine("\n== Radar map");
		radar.guideEntries[0].Set(ERadarMapGuideType.Construction, new Vector3(0.05f, 0.3f, 0.02f));
		radar.guideEntries[1].Set(ERadarMapGuideType.SelfTinder, new Vector3(-0.5f, 0f, 0.9f));
		Console.WriteLine($"  scale ratio {radar.control.scaleRatio:N0}; DSPGame.globemap set {DSPGame.globemap == radar.control}");
		// Pass 0 shows the main-sequence star Alpha and pass 1 the neutron star Beta, each with
		// its own player position.
		foreach (int s in new int[] { 0, 1 })
		{
			data.localStar = data.galaxy.stars[s];
			data.mainPlayer.position = s == 0 ? new Vector3(1E+08f, 2E+08f, 3E+08f) : new Vector3(1E+09f, 5E+08f, 1E+09f);
			radar._Open();
			Program.Frames(1);
			UIRadarMap3DControl c = radar.control;
			Console.WriteLine($"  player {data.mainPlayer.position}: camera {c.transform.position}, dot {c.playerDot.transform.localPosition} queue {c.playerDot.material.renderQueue}");
			Console.WriteLine($"  star {c.showingStar.displayName} ({c.showingStar.type}) on layer {c.starBodyRenderer.gameObject.layer}");
			foreach (UIRadarMapPlanetOrbit orbit in c.planetOrbits)
			{
				Console.WriteLine($"    orbit scale {orbit.transform.localScale.x}, body {orbit.planetBodyRenderer.transform.localPosition} size {orbit.planetBodyRenderer.transform.localScale.x:0.000000}, colour {orbit.planetMat.GetColor("_Color")}");
			}
			foreach (UIRadarMapGuideEntry entry in radar.guideEntries)
			{
				Console.WriteLine($"    marker {entry.guideType}: sprite {entry.markIcon.sprite.name}, at {entry.rectTrans.position}, maxDist {entry.maxDist:0.###}");
			}
			// Closed at the end of each pass because _Open returns without calling _OnOpen while
			// active is still set.
			radar._Close();
		}
	}

	private static void PrintGuide(string when)
	{
		// Only entries whose GameObject is active are counted, so pool entries that are switched
		// off are left out.
		List<UISpaceGuideEntry> shown = ui.spaceGuide.entryPool.FindAll((UISpaceGuideEntry e) => e.gameObject.activeSelf);
		Console.WriteLine($"  space guide {when}: {shown.Count} markers");
		foreach (UISpaceGuideEntry e in shown)
		{
			Console.WriteLine($"    {e.uiguide,-8} {e.nameText.text,-12} at {e.rectTrans.localPosition}");
		}
	}

	private static void Globemap(GameData data)
	{
		UIGlobemap map = ui.globemap;
		GameCamera cam = data.mainPlayer.controller.gameCamera;
		Console.WriteLine("\n== Globe map (the map button)");
		map._Open();
		// Frames run one at a time so the state can be printed at frames 15, 30, 45 and 60.
		for (int f = 1; f <= 60; f++)
		{
			Program.Frames(1);
			if (f % 15 == 0)
			{
				Console.WriteLine($"  frame {f}: fade {map.fade:0.000}, input {data.mainPlayer.controller.inputState}, yaw {map.origin_yaw:0.000}, pitch {map.origin_pitch:0.000}, VFInput._globemap {VFInput._globemap}");
			}
		}
		map.SetTeleportGizmo(data.localPlanet.gameObjectCenter.position + new Vector3(0f, 200f, 0f));
		map.SetTeleportPercent(-0.5f);
		Console.WriteLine($"  gizmos at {map.teleportGizmo0.pos} and {map.teleportGizmo1.pos}, radius {map.teleportGizmo0.customRadius}, percent {map.teleportGizmo0.percent}");
		// x is realRadius × π / 2: with the local planet's radius of 200 that is about 314.16, a
		// quarter of 2π × 200 ≈ 1256.6.
		map.LocalPlanetTeleport(new Vector3(data.localPlanet.realRadius * (float)Math.PI / 2f, 0f, 50f));
		Console.WriteLine($"  teleported: camera pose {cam.localPlanetPose}, rotation {cam.localPlanetRot}, yaw {cam.yaw:0.000}; open {map.active}, input {data.mainPlayer.controller.inputState}");
		// _Open does nothing while the window is still active, so this reopens the map only if the
		// teleport closed it.
		map._Open();
		Program.Frames(60);
		Program.PrintGuide("with the globe map open");
		// Planet id 2. Its rename goes through the planet detail's handler with "Nyx" passed
		// directly, so nameInput.text is left unchanged.
		PlanetData renamed = data.galaxy.stars[0].planets[1];
		ui.planetDetail._Open();
		ui.planetDetail.planet = renamed;
		ui.planetDetail.nameInput.onEndEdit.Invoke("Nyx");
		Program.Frames(1);
		Program.PrintGuide("after renaming " + renamed.id + " to Nyx");
		VFInput.map = true;
		int frames = 0;
		// The map key stays held until something clears ui.globemap, and the loop has no other
		// stop. map keeps the window reference, so its fade can still be printed afterwards.
		while (ui.globemap != null)
		{
			Program.Frames(1);
			frames++;
			if (frames % 20 == 0)
			{
				Console.WriteLine($"  map key held, frame {frames}: fade {map.fade:0.000}");
			}
		}
		VFInput.map = false;
		Console.WriteLine($"  map key: globe map gone after {frames} frames (fade {map.fade:0.000}), input {data.mainPlayer.controller.inputState}, VFInput._globemap {VFInput._globemap}");
		Program.PrintGuide("after the map key shut the globe map");
	}
}

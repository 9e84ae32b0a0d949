/*
 * Runs the globe map inside a started test game: opening it, fading it in, switching player input,
 * placing the teleport gizmos, teleporting across the local planet and shutting it. Each test
 * starts a fresh game and advances it with TestGame.Frames, then reads the map, the player
 * controller and the static input flags.
 */
using System;
using UnityEngine;
using Xunit;

public class GlobemapTests
{
	[Fact]
	public void ThePlayerOpensTeleportsAndShutsTheGlobeMap()
	{
		UIRoot root = TestGame.Start();
		UIGlobemap map = root.uiGame.globemap;
		PlayerController controller = GameMain.mainPlayer.controller;
		// Set beforehand so the next assert shows that opening the map clears the galaxy menu
		// flag.
		UIGalaxySelect.isMenuDisplaying = true;
		map._Open();
		Assert.True(VFInput._globemap);
		Assert.False(UIGalaxySelect.isMenuDisplaying);
		TestGame.Frames(root, 25);
		Assert.Equal(0.6f, map.fade, 4);
		Assert.Equal(Player.EInputState.FreeMode, controller.inputState);
		Assert.Equal(0.39825f, map.origin_pitch, 5);
		TestGame.Frames(root, 20);
		Assert.Equal(1f, map.fade);
		Vector3 center = GameMain.localPlanet.gameObjectCenter.position;
		// The point lies 200 above the planet centre: gizmo0 lands at height 198.5 and gizmo1
		// mirrors it at -198.5.
		map.SetTeleportGizmo(center + new Vector3(0f, 200f, 0f));
		// A negative percent reads back as 0 on gizmo1, while 7 below is kept as is on gizmo0, so
		// no upper limit of 1 applies there.
		map.SetTeleportPercent(-1f);
		Assert.Equal(198.5f, map.teleportGizmo0.pos.y, 3);
		Assert.Equal(-198.5f, map.teleportGizmo1.pos.y, 3);
		Assert.Equal((3f, 0f), (map.teleportGizmo1.customRadius, map.teleportGizmo1.percent));
		map.SetTeleportPercent(7f);
		Assert.Equal(7f, map.teleportGizmo0.percent);
		map.LocalPlanetTeleport(new Vector3(10f, 0f, 10f));
		Assert.False(map.active);
		Assert.False(VFInput._globemap);
		Assert.Equal(Player.EInputState.Fly, controller.inputState);
		map._Open();
		// With the map key held, the map is still open after 41 frames and is gone after the 42nd.
		VFInput.map = true;
		TestGame.Frames(root, 41);
		Assert.True(map.active);
		TestGame.Frames(root, 1);
		Assert.Null(root.uiGame.globemap);
		// The field still holds the reference, but the engine's == counts a destroyed object as
		// null.
		Assert.True(map == null);
		Assert.False(VFInput._globemap);
		// One more frame must run without the map.
		TestGame.Frames(root, 1);
	}

	[Fact]
	public void InputTurnsToFreeModeAfterHalfASecond()
	{
		UIRoot root = TestGame.Start();
		root.uiGame.globemap._Open();
		// Four frames of 0.12 add to 0.48, under the half second in the test's name; one more of
		// 0.03 makes 0.51, past it.
		TestGame.Frames(root, 4, 0.12f);
		Assert.Equal(Player.EInputState.DigitalKey, GameMain.mainPlayer.controller.inputState);
		TestGame.Frames(root, 1, 0.03f);
		Assert.Equal(Player.EInputState.FreeMode, GameMain.mainPlayer.controller.inputState);
	}

	[Fact]
	public void TeleportPosesTheCameraAtTheArcPoint()
	{
		UIRoot root = TestGame.Start();
		UIGlobemap map = root.uiGame.globemap;
		map._Open();
		GameCamera cam = GameMain.mainPlayer.controller.gameCamera;
		PlanetData planet = GameMain.localPlanet;
		// The offset is a distance along the surface: realRadius·π/2 is a quarter turn, so the
		// pose sits straight above the centre at realRadius + 2.
		map.LocalPlanetTeleport(new Vector3(planet.realRadius * (float)Math.PI / 2f, 0f, 0f));
		double height = planet.realRadius + 2.0;
		Assert.Equal(planet.uPosition.x, cam.localPlanetPose.x, 3);
		Assert.Equal(planet.uPosition.y + height, cam.localPlanetPose.y, 3);
		Assert.Equal(planet.uPosition.z, cam.localPlanetPose.z, 3);
		Assert.Equal(0.8 + Math.PI / 2.0, cam.yaw, 4);
		Assert.Equal(cam.yaw, map.origin_yaw);
		Assert.Equal(0.233, map.origin_pitch, 4);
		cam.yaw = 0f;
		map._Open();
		// An eighth of a turn toward +z puts the pose at cos(π/4) and -sin(π/4) of that height;
		// origin_pitch drops by π/4, with 2π added.
		map.LocalPlanetTeleport(new Vector3(0f, 0f, planet.realRadius * (float)Math.PI / 4f));
		Assert.Equal(planet.uPosition.x, cam.localPlanetPose.x, 3);
		Assert.Equal(planet.uPosition.y + Math.Cos(Math.PI / 4.0) * height, cam.localPlanetPose.y, 3);
		Assert.Equal(planet.uPosition.z - Math.Sin(Math.PI / 4.0) * height, cam.localPlanetPose.z, 3);
		Assert.Equal(0.0, cam.yaw, 4);
		Assert.Equal(2.0 * Math.PI + 0.233 - Math.PI / 4.0, map.origin_pitch, 4);
	}

	[Fact]
	public void TeleportWithoutALocalPlanetDoesNothing()
	{
		UIRoot root = TestGame.Start();
		root.uiGame.globemap._Open();
		// Without a local planet the teleport leaves the map open and the camera pose at 0.
		GameMain.data.localPlanet = null;
		root.uiGame.globemap.LocalPlanetTeleport(new Vector3(1f, 0f, 1f));
		Assert.True(root.uiGame.globemap.active);
		Assert.Equal(0f, GameMain.mainPlayer.controller.gameCamera.localPlanetPose.y);
	}
}

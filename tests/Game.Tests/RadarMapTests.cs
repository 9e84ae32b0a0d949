/*
 * Runs the radar map's 3D control inside a started test game: where the player dot and the control
 * sit for a given player position, the orbits formed for a star, the guide markers, and what
 * happens on bad data and on destruction. Open places the player before opening the map so the
 * first frame reads the new position. Some tests call FormPlanetarySystem, DetermineRatio or
 * DeterminePlanetarySystem directly and read the orbits or GameMain.data afterwards.
 */
using UnityEngine;
using Xunit;

public class RadarMapTests
{
	/// <summary>
	/// Sets the player position first, so opening lays the map out from it.
	/// </summary>
	private static UIRadarMap3DControl Open(UIRoot root, Vector3 playerPos)
	{
		GameMain.mainPlayer.position = playerPos;
		root.uiGame.radarMap._Open();
		return root.uiGame.radarMap.control;
	}

	[Fact]
	public void TheRadarMapShowsThePlayerAndTheLocalSystem()
	{
		UIRoot root = TestGame.Start();
		UIRadarMap3DControl control = root.uiGame.radarMap.control;
		Assert.Equal(2140000000.0, control.scaleRatio);
		Assert.Same(control, DSPGame.globemap);
		Assert.Equal("sun", control.starBodyRenderer.sharedMaterial.name);
		// The control shows a material named "sun" that is not the scene sun's own material.
		Assert.NotSame(GameObject.Find("Static/solar-system/sun-dsp").GetComponent<MeshRenderer>().sharedMaterial, control.starBodyRenderer.sharedMaterial);
		UIRadarMapGuideEntry marker = root.uiGame.radarMap.guideEntries[1];
		// Set before opening so the open pass picks up this marker's type and position.
		marker.Set(ERadarMapGuideType.SelfTinder, new Vector3(0.05f, 9f, 0.02f));
		Open(root, new Vector3(1E+08f, 2E+08f, 3E+08f));
		TestGame.Frames(root, 1);
		Vector3 dir = new Vector3(1f, 2f, 3f).normalized;
		Assert.Equal(0.213f * 1.84116f * dir.z, control.transform.position.z, 5);
		Assert.Equal(0.3f * 1.84116f * dir.x, control.playerDot.transform.localPosition.x, 5);
		Assert.Equal(3101, control.playerDot.material.renderQueue);
		// The control's forward axis points back along the player's direction from the origin.
		Assert.Equal(1f, Vector3.Dot((control.transform.rotation * Vector3.forward).normalized, -dir), 4);
		Assert.Same(GameMain.data.localStar, control.showingStar);
		Assert.Equal(3, control.planetOrbits.Length);
		UIRadarMapPlanetOrbit orbit = control.planetOrbits[1];
		Assert.Same(control.planetarySystemTrans, orbit.transform.parent);
		Assert.Equal(360f, orbit.transform.localScale.x);
		// The orbit's scale of 360 divides the child's local values, so the body sits at 0.5·3 and
		// is sized 0.003030303·200 once scaled.
		Assert.Equal(0.5f * 3f / 360f, orbit.planetBodyRenderer.transform.localPosition.x, 6);
		Assert.Equal(0.003030303f * 200f / 360f, orbit.planetBodyRenderer.transform.localScale.x, 7);
		// Each orbit's colour lives on its own material, while the prefab's shared material keeps
		// the default colour.
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f), orbit.planetMat.GetColor("_Color"));
		Assert.Equal(new Color(0.2f, 0.4f, 0.8f), control.planetOrbits[0].planetMat.GetColor("_Color"));
		Assert.Equal(new Color(), control.planetOrbitPrefab.planetBodyRenderer.sharedMaterial.GetColor("_Color"));
		Assert.Equal("guide-tinder", marker.markIcon.sprite.name);
		Vector3 camPos = control.transform.position;
		// The marker takes the control's position plus the marker's x offset; its y of 9 is
		// dropped, leaving it level with the control.
		Assert.Equal(camPos.x + 0.05f, marker.rectTrans.position.x, 5);
		Assert.Equal(camPos.y, marker.rectTrans.position.y, 5);
		// (0.01·0.5 - 0.001) / (|(0.05, 0, 0.02)| - 0.001), the length taken with y set to 0.
		Assert.Equal((0.01f * 0.5f - 0.001f) / (new Vector3(0.05f, 0f, 0.02f).magnitude - 0.001f), marker.maxDist, 4);
	}

	[Fact]
	public void AFarPlayerSitsOnTheOuterShell()
	{
		UIRoot root = TestGame.Start();
		// At z = -1E+09 the control sits at -0.213 and the dot at -0.41, and the dot's render
		// queue is 3001 instead of the 3101 seen for the nearer player.
		UIRadarMap3DControl control = Open(root, new Vector3(0f, 0f, -1E+09f));
		Assert.Equal(-0.213f, control.transform.position.z, 5);
		Assert.Equal(-0.41f, control.playerDot.transform.localPosition.z, 5);
		Assert.Equal(3001, control.playerDot.material.renderQueue);
	}

	[Fact]
	public void OrbitsAreReusedUntilThePlanetCountChanges()
	{
		UIRoot root = TestGame.Start();
		UIRadarMap3DControl control = Open(root, Vector3.one);
		UIRadarMapPlanetOrbit first = control.planetOrbits[0];
		Material firstMat = first.planetMat;
		Assert.Equal(3, control.starBodyRenderer.gameObject.layer);
		// Forming the same star again keeps the existing orbit objects.
		control.FormPlanetarySystem(GameMain.data.localStar);
		Assert.Same(first, control.planetOrbits[0]);
		// A star with another planet count replaces them: the old orbit and its material are
		// destroyed, so == reports both as null.
		control.FormPlanetarySystem(GameMain.data.galaxy.stars[1]);
		Assert.Equal(19, control.starBodyRenderer.gameObject.layer);
		Assert.Equal(2, control.planetOrbits.Length);
		Assert.Equal(240f, control.planetOrbits[0].transform.localScale.x);
		Assert.True(first == null);
		Assert.True(firstMat == null);
		// One child of the system transform is not an orbit, hence the minus one.
		Assert.Equal(2, control.planetarySystemTrans.childCount - 1);
	}

	[Fact]
	public void TheOrbitScaleIsClampedTo64Through2000()
	{
		UIRoot root = TestGame.Start();
		UIRadarMap3DControl control = root.uiGame.radarMap.control;
		StarData big = new StarData { orbitScaler = 1f, planetCount = 20, planets = new PlanetData[20] };
		for (int i = 0; i < 20; i++)
		{
			big.planets[i] = new PlanetData { radius = 100f, orbitRadius = 1f };
		}
		// Twenty planets at orbit radius 1 must still give the last orbit a scale of 2000.
		control.FormPlanetarySystem(big);
		Assert.Equal(2000f, control.planetOrbits[19].transform.localScale.x);
		// A star with no planets leaves an empty orbit array.
		control.FormPlanetarySystem(new StarData { planetCount = 0, planets = new PlanetData[0] });
		Assert.Empty(control.planetOrbits);
	}

	[Fact]
	public void MissingOrOutOfRangeDataEndsTheGame()
	{
		UIRoot root = TestGame.Start();
		UIRadarMap3DControl control = root.uiGame.radarMap.control;
		// physicsRadius times scaleRatio comes to 0.5, which is accepted; at 1 the product is
		// 2.14E+09 and GameMain.data is cleared.
		GameMain.data.localStar.physicsRadius = (float)(0.5 / control.scaleRatio);
		control.DetermineRatio();
		Assert.NotNull(GameMain.data);
		GameMain.data.localStar.physicsRadius = 1f;
		control.DetermineRatio();
		Assert.Null(GameMain.data);
		TestGame.Start();
		// A galaxy without a star array also clears GameMain.data.
		GameMain.data.galaxy.stars = null;
		control.DeterminePlanetarySystem();
		Assert.Null(GameMain.data);
	}

	[Fact]
	public void AMarkerShowsItsTypesSpriteOrFallsBackToTheBaseOne()
	{
		UIRoot root = TestGame.Start();
		UIRadarMapGuideEntry marker = root.uiGame.radarMap.guideEntries[0];
		marker.hiveSprite = new Sprite { name = "guide-hive" };
		marker.Set(ERadarMapGuideType.Construction, Vector3.zero);
		Open(root, Vector3.one);
		Assert.Same(marker.hiveSprite, marker.markIcon.sprite);
		root.uiGame.radarMap._Close();
		marker.hiveSprite = null;
		// The icon is set to another sprite before reopening, so the assert below shows the open
		// pass replaced it with baseSprite once hiveSprite is gone.
		marker.markIcon.sprite = marker.tinderSprite;
		root.uiGame.radarMap._Open();
		Assert.Same(marker.baseSprite, marker.markIcon.sprite);
	}

	[Fact]
	public void DestroyingTheControlReleasesItsTextures()
	{
		UIRoot root = TestGame.Start();
		UIRadarMap3DControl control = root.uiGame.radarMap.control;
		RenderTexture texture = control.cam.targetTexture;
		// Destroying the radar map releases the camera's texture, destroys it and clears the
		// global reference that held the control.
		root.uiGame.radarMap._Destroy();
		Assert.True(texture.released);
		Assert.True(texture == null);
		Assert.Null(DSPGame.globemap);
	}
}

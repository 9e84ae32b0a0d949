/*
 * Drives the planet detail panel through a started test game: fading it in and out, the name
 * field, the planet's description texts, the resource rows and the display combo. Each test picks
 * a planet from the generated galaxy with Show, then either runs frames or reassigns the planet to
 * make the panel rebuild. The last test instantiates one resource row alone and drives it through
 * SetInfo, SetObserved, overrideLabel and SetEmpty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlanetDetailTests
{
	/// <summary>
	/// Opens the panel, shows one planet and aims the fade at 1, so the frames that follow fade it
	/// in.
	/// </summary>
	private static UIPlanetDetail Show(UIRoot root, int star, int index)
	{
		UIPlanetDetail detail = root.uiGame.planetDetail;
		detail._Open();
		detail.planet = GameMain.data.galaxy.stars[star].planets[index];
		detail.fadeTarget = 1f;
		return detail;
	}

	[Fact]
	public void ThePlayerShowsReadsAndRenamesAPlanet()
	{
		UIRoot root = TestGame.Start();
		UIPlanetDetail detail = Show(root, 0, 0);
		int renames = 0;
		root.uiGame.onAstroNameChange += () => renames++;
		TestGame.Frames(root, 10);
		Assert.Equal(1f, detail.fade);
		Assert.Equal("Alpha 1", detail.nameInput.text);
		Assert.Equal("Ocean Medium  Radius 0.2 km  Place 1-1\n15℃ Day 0.6 h  Land 40%  Coverage 37.5%", detail.typeText.text);
		// The orbit radius shows "..." here; the menu-demo test below expects real values for the
		// same field.
		Assert.Equal(("...", "36 h", "3.2°  12.5°", "45.0°"), (detail.orbitRadiusValueText.text, detail.rotationPeriodValueText.text, detail.inclinationValueText.text, detail.longiAscValueText.text));
		Assert.StartsWith("An ocean world", detail.planetBrief.text);
		// Checks five of the icon set's slots by sprite name, indexes 0, 1, 5, 8 and 9.
		Assert.Equal(new[] { "mediterranean", "1", "mat-icon", "集装化学素材", "化合物素材" }, new[] { 0, 1, 5, 8, 9 }.Select((int i) => detail.iconSet.sprites[i].name));
		Assert.Equal(16, detail.entries.Count);
		Assert.Equal("3,000", detail.entries[0].valueText.text);
		Assert.True(GameMain.data.localStar.staticDataLoaded);
		// Submitting the name the planet already has raises no rename event, even after a frame.
		detail.nameInput.onEndEdit.Invoke("Alpha 1");
		TestGame.Frames(root, 1);
		Assert.Equal(0, renames);
		// The new name is not applied at once: displayName changes only after the next frame,
		// which also raises the rename event.
		detail.nameInput.onEndEdit.Invoke("Hephaestus");
		Assert.Equal("Alpha 1", detail.planet.displayName);
		TestGame.Frames(root, 1);
		Assert.Equal("Hephaestus", detail.planet.displayName);
		Assert.True(renames > 0);
		// Picking combo item 2 sets the galaxy detail's display filter and the combo's label.
		detail.displayCombo.OnItemClick(2);
		Assert.Equal(2, root.uiGame.galaxyDetail.displayFilter);
		Assert.Equal("Shells", detail.displayCombo.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text);
		// Fading to 0 shuts the panel, unloads the star's static data and destroys the material's
		// icon, which == then reports as null.
		detail.fadeTarget = 0f;
		TestGame.Frames(root, 10);
		Assert.False(detail.active);
		Assert.False(GameMain.data.localStar.staticDataLoaded);
		Assert.True(detail.planetMat.icon == null);
	}

	[Fact]
	public void AResourceIsObservedThroughHistoryOrSand()
	{
		UIRoot root = TestGame.Start();
		UIPlanetDetail detail = Show(root, 0, 0);
		// The first row is observed, so it shows its value and has no override label.
		Assert.Equal((true, "3,000", null), (detail.entries[0].observed, detail.entries[0].valueText.text, detail.entries[0].overrideLabel));
		// An unobserved row shows "???" in both label and value, while valueString still holds the
		// hidden figure.
		Assert.Equal((false, "???", "???"), (detail.entries[1].observed, detail.entries[1].valueText.text, detail.entries[1].labelText.text));
		Assert.Equal("3,000", detail.entries[1].valueString);
		// With a large sand count, reassigning the same planet rebuilds the rows and all 15
		// resource rows turn observed; the 16th is the energy row.
		GameMain.mainPlayer.sandCount = 1000000L;
		detail.planet = detail.planet;
		Assert.All(detail.entries.Take(15), (UIResAmountEntry e) => Assert.True(e.observed));
	}

	[Fact]
	public void TheEnergyRowSumsFuelVeinsInWattHours()
	{
		UIRoot root = TestGame.Start();
		UIPlanetDetail detail = Show(root, 0, 0);
		// The energy row's valueString holds two Wh figures separated by six spaces; its label
		// changes with the planet.
		UIResAmountEntry energy = detail.entries[15];
		Assert.Equal("Log", energy.labelText.text);
		Assert.Equal("2,400Wh      9,000Wh", energy.valueString);
		detail.planet = GameMain.data.galaxy.stars[0].planets[1];
		Assert.Equal("Hydrogen", detail.entries[15].labelText.text);
		Assert.Equal("21,600Wh      0Wh", detail.entries[15].valueString);
	}

	[Fact]
	public void AnotherPlanetShowsOnlyItsOwnRows()
	{
		UIRoot root = TestGame.Start();
		UIPlanetDetail detail = Show(root, 0, 0);
		// The third planet needs only 15 rows, all reading "0", and the content rect holds exactly
		// those 15.
		detail.planet = GameMain.data.galaxy.stars[0].planets[2];
		Assert.Equal(15, detail.entries.Count);
		Assert.Equal(15, detail.planetBackContentRect.childCount);
		Assert.All(detail.entries, (UIResAmountEntry e) => Assert.Equal("0", e.valueString));
		detail.planet = GameMain.data.galaxy.stars[0].planets[0];
		// Returning to the first planet brings back 16 children, and the pool grows to 16 rows.
		Assert.Equal(16, detail.planetBackContentRect.childCount);
		Assert.Equal(16, detail.pool.Count);
		// Shrinking to 2 and growing to 5 must leave exactly 5 children, so the rows removed
		// earlier are not left behind as extra children.
		detail.SetResCount(2);
		detail.SetResCount(5);
		Assert.Equal(5, detail.planetBackContentRect.childCount);
	}

	[Fact]
	public void AThemeWhoseCraftModelIsMissingStillShows()
	{
		UIRoot root = TestGame.Start();
		RecipeProto craft = LDB.items.Select(1030).maincraft;
		// LDB is static and shared by every test, so the finally block puts the model index back
		// for the tests that follow.
		craft.ModelIndex = 99;
		try
		{
			UIPlanetDetail detail = Show(root, 0, 1);
			Assert.Equal("Alpha 2", detail.nameInput.text);
			// The missing model leaves slot 5 of the icon set null, while the rest of the panel
			// still fills in.
			Assert.Null(detail.iconSet.sprites[5]);
		}
		finally
		{
			craft.ModelIndex = 2;
		}
	}

	[Fact]
	public void FadingOutShutsThePanelOnlyWithTheStarPanelsFading()
	{
		UIRoot root = TestGame.Start();
		UIPlanetDetail detail = Show(root, 0, 0);
		TestGame.Frames(root, 10);
		// While a star panel is fading in, fading the planet panel to 0 leaves it open; the second
		// half repeats this with the star inspector.
		root.uiGame.starDetail.fadeTarget = 1f;
		detail.fadeTarget = 0f;
		TestGame.Frames(root, 10);
		Assert.Equal(0f, detail.fade);
		Assert.True(detail.active);
		root.uiGame.starDetail.fadeTarget = 0f;
		root.uiGame.starInspector.fadeTarget = 1f;
		detail.fadeTarget = 1f;
		TestGame.Frames(root, 10);
		detail.fadeTarget = 0f;
		TestGame.Frames(root, 10);
		Assert.Equal(0f, detail.fade);
		Assert.True(detail.active);
	}

	[Fact]
	public void ThePlaceWrapsEveryNineStarsAndTheMenuDemoShowsTheOrbit()
	{
		UIRoot root = TestGame.Start();
		// The index 10 must give the same first place number, 2, as star index 1; planet index 1
		// gives the second 2.
		GameMain.data.galaxy.stars[1].index = 10;
		// In the menu demo the orbit fields show real values instead of the "..." seen in the
		// first test.
		DSPGame.IsMenuDemo = true;
		UIPlanetDetail detail = Show(root, 1, 1);
		Assert.Contains("Place 2-2", detail.typeText.text);
		Assert.Equal(("3 AU", "120 days", "120 km"), (detail.orbitRadiusValueText.text, detail.orbitPeriodValueText.text, detail.orbitRadiusValueTextEx.text));
	}

	[Fact]
	public void ARowsLabelValueAndIconFollowItsState()
	{
		UIRoot root = TestGame.Start();
		// Cloned from the prefab, so the row gets fresh components with the prefab's serialized
		// fields copied.
		UIResAmountEntry row = Object.Instantiate<UIResAmountEntry>(root.uiGame.planetDetail.entryPrafab);
		// With the sixth argument true, the value shows "???" in cyan; the next call, with false,
		// shows "7".
		row.SetInfo(3, "Iron", null, "tip", false, true, "42");
		Assert.Equal(("Iron", "???", "tip", null), (row.labelText.text, row.valueText.text, row.iconButton.tips.tipTitle, row.iconImage.sprite));
		Assert.Equal(Color.cyan, row.valueText.color);
		Sprite copper = new Sprite { name = "other" };
		row.SetInfo(4, "Copper", copper, "tip2", false, false, "7");
		Assert.Equal(("Copper", "7", "tip2", copper), (row.labelText.text, row.valueString, row.iconButton.tips.tipTitle, row.iconImage.sprite));
		// A sprite named "icon_3D" is replaced by the row's iconVein.
		row.SetInfo(5, "Gold", new Sprite { name = "icon_3D" }, "", false, false, "8");
		Assert.Equal(row.iconVein, row.iconImage.sprite);
		// Unobserved hides label, value and icon; observing again restores all three from the last
		// SetInfo.
		row.SetObserved(false);
		Assert.Equal(("???", "???", row.iconHide), (row.labelText.text, row.valueText.text, row.iconImage.sprite));
		row.SetObserved(true);
		Assert.Equal(("Gold", "8", row.iconVein), (row.labelText.text, row.valueText.text, row.iconImage.sprite));
		row.overrideLabel = "Override";
		Assert.Equal("Override", row.labelText.text);
		// SetEmpty clears the value, icon and override label but keeps the label text.
		row.SetEmpty();
		Assert.Equal(("Gold", "", null, ""), (row.labelText.text, row.valueText.text, row.iconImage.sprite, row.overrideLabel));
	}
}

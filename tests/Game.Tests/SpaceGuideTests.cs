/*
 * Drives the space guide's markers through a started test game with the globe map open. Markers
 * come from a pool: entryPool holds every marker made, and the first entryOpenedCount of them are
 * the ones in use, which Shown reads. The tests check which objects get markers and in what order,
 * where they sit, how names and messages follow changes after a frame, and how the pool hides,
 * caps and replaces entries.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaceGuideTests
{
	/// <summary>
	/// Runs one frame after opening so the guide has placed its markers.
	/// </summary>
	private static (UIRoot, UISpaceGuide) OpenGlobemap()
	{
		UIRoot root = TestGame.Start();
		root.uiGame.globemap._Open();
		TestGame.Frames(root, 1);
		return (root, root.uiGame.spaceGuide);
	}

	private static UISpaceGuideEntry[] Shown(UISpaceGuide guide)
	{
		return guide.entryPool.Take(guide.entryOpenedCount).ToArray();
	}

	[Fact]
	public void TheGuideMarksStarsPlanetsMessagesShipsAndCarriers()
	{
		UIRoot root = TestGame.Start();
		UISpaceGuide guide = root.uiGame.spaceGuide;
		TestGame.Frames(root, 1);
		// Before the globe map opens, a frame makes no markers at all.
		Assert.Empty(guide.entryPool);
		root.uiGame.globemap._Open();
		TestGame.Frames(root, 1);
		string[] shown = Shown(guide).Select((UISpaceGuideEntry e) => e.uiguide + " " + e.nameText.text).ToArray();
		Assert.Equal(12, shown.Length);
		Assert.Equal(new[] { "star Alpha", "planet Alpha 1", "planet Alpha 2" }, shown.Take(3));
		Assert.Equal(new[] { "planet Gamma 1", "message Gamma 1", "planet Alpha 2", "star Beta" }, shown.Skip(8));
		// Entries 8 and 9 are a planet and its message, which share one position.
		Assert.Equal(guide.entryPool[8].rectTrans.localPosition, guide.entryPool[9].rectTrans.localPosition);
		Assert.All(Shown(guide), (UISpaceGuideEntry e) => Assert.True(e.gameObject.activeSelf));
		Assert.Equal(new Vector3(500f, 100f, 0f), guide.entryPool[10].rectTrans.localPosition);
		Assert.Equal((new Vector3(-1000f, 0f, 0f), Vector3.zero), (guide.entryPool[0].rectTrans.localPosition, guide.entryPool[1].rectTrans.localPosition));
		Assert.Equal(8f, guide.entryPool[0].rectTrans.localScale.x);
		UIPlanetDetail detail = root.uiGame.planetDetail;
		detail._Open();
		detail.planet = GameMain.data.galaxy.stars[0].planets[1];
		detail.nameInput.onEndEdit.Invoke("Nyx");
		Assert.Equal("Alpha 2", guide.entryPool[2].nameText.text);
		// The rename is seen only after a frame, and then in both markers for that planet, entries
		// 2 and 10.
		Scene.Frame(root, 0.02f);
		Assert.Equal(("Nyx", "Nyx"), (guide.entryPool[2].nameText.text, guide.entryPool[10].nameText.text));
		GameMain.history.globalMessages = new[] { new MessageData { planetId = 201 }, new MessageData { planetId = 101 }, new MessageData { planetId = 102 } };
		Scene.Frame(root, 0.02f);
		Assert.Equal(("message Beta 1", 101), (guide.entryPool[6].uiguide + " " + guide.entryPool[6].nameText.text, guide.entryPool[6].message.planetId));
		Assert.Equal(("message Beta 2", 102), (guide.entryPool[8].uiguide + " " + guide.entryPool[8].nameText.text, guide.entryPool[8].message.planetId));
		// The second message sits on the same position as the marker before it.
		Assert.Equal(guide.entryPool[7].rectTrans.localPosition, guide.entryPool[8].rectTrans.localPosition);
	}

	[Fact]
	public void MarkersHideWhenTheGlobeMapShutsAndShowWhenItOpens()
	{
		(UIRoot root, UISpaceGuide guide) = OpenGlobemap();
		root.uiGame.globemap._Close();
		TestGame.Frames(root, 1);
		Assert.All(guide.entryPool, (UISpaceGuideEntry e) => Assert.False(e.gameObject.activeSelf));
		root.uiGame.globemap._Open();
		TestGame.Frames(root, 1);
		Assert.Equal(12, guide.entryPool.Count((UISpaceGuideEntry e) => e.gameObject.activeSelf));
	}

	[Fact]
	public void OnlyNearObjectsAreAlwaysVisible()
	{
		(UIRoot root, UISpaceGuide guide) = OpenGlobemap();
		VectorLF3 cam = new VectorLF3(10.0, 0.0, 0.0);
		// The camera is at x = 10: a point at -60 is 70 away and visible, one at -5000 is 5010
		// away and not.
		Assert.True(guide.CheckVisible(0, 100, new VectorLF3(-60.0, 0.0, 0.0), cam));
		Assert.False(guide.CheckVisible(0, 100, new VectorLF3(-5000.0, 0.0, 0.0), cam));
	}

	[Fact]
	public void TheGuideStopsAt1024Markers()
	{
		(UIRoot root, UISpaceGuide guide) = OpenGlobemap();
		int count = 1023;
		// At 1023 the call still adds a marker; at 1024 the count and the pool size stay as they
		// are.
		guide.SetEntry(ref count, ESpaceGuideType.Star, 0, 0, Vector3.zero, 1f);
		Assert.Equal(1024, count);
		guide.SetEntry(ref count, ESpaceGuideType.Star, 0, 0, Vector3.zero, 1f);
		Assert.Equal(1024, count);
		Assert.Equal(1024, guide.entryPool.Count);
	}

	[Fact]
	public void UnusedMarkersAreHiddenAndDestroyedOnesReplaced()
	{
		(UIRoot root, UISpaceGuide guide) = OpenGlobemap();
		UISpaceGuideEntry last = guide.entryPool[11];
		// A carrier with status 0 gets no marker, so one fewer is shown and the last entry is
		// hidden and reset.
		GameMain.data.spaceSector.dfCarrierRenderer.pool[0].uStatus = 0;
		Object.Destroy(guide.entryPool[0].gameObject);
		TestGame.Frames(root, 1);
		Assert.Equal(11, guide.entryOpenedCount);
		Assert.False(last.gameObject.activeSelf);
		Assert.Equal(UISpaceGuideGuide.none, last.uiguide);
		// The destroyed first entry is replaced by a live marker; != uses the engine's equality,
		// which a destroyed one would fail.
		Assert.True(guide.entryPool[0] != null);
		Assert.Equal("Alpha", guide.entryPool[0].nameText.text);
		// Clears the pool and destroys its entries, including the one held in last.
		guide.DestroyAllEntries();
		Assert.Equal((0, 0), (guide.entryPool.Count, guide.entryOpenedCount));
		Assert.True(last == null);
	}
}

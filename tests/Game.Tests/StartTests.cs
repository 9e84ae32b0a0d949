/*
 * Xunit tests that build the scene with TestGame.Start, then check window creation, that one frame
 * fades only opened windows, and that closing the globe map hides it and leaves flight input.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void AwakeCreatesTheWindowsAndAFrameReachesOnlyOpenOnes()
	{
		UIRoot root = TestGame.Start();
		UIGame ui = root.uiGame;
		Assert.Same(root, UIRoot.instance);
		Assert.All(new ManualBehaviour[] { ui.globemap, ui.planetDetail, ui.spaceGuide, ui.radarMap, ui.radarMap.control }, (ManualBehaviour w) => Assert.True(w.created && w.inited));
		Assert.True(ui.spaceGuide.active);
		ui.globemap._Open();
		// Only fadeTarget is set, without _Open, so the frame below must leave this window's fade
		// at 0 and its object inactive.
		ui.planetDetail.fadeTarget = 1f;
		TestGame.Frames(root, 1);
		// Precision 5 compares to five decimal places, so float rounding in the fade step cannot
		// fail the test.
		Assert.Equal(0.024f, ui.globemap.fade, 5);
		Assert.True(ui.globemap.gameObject.activeSelf);
		Assert.Equal(0f, ui.planetDetail.fade);
		Assert.False(ui.planetDetail.gameObject.activeSelf);
	}

	[Fact]
	public void AClosedWindowIsHiddenAndTheGlobeMapGivesBackFlight()
	{
		UIRoot root = TestGame.Start();
		root.uiGame.globemap._Open();
		root.uiGame.globemap._Close();
		Assert.False(root.uiGame.globemap.active);
		Assert.False(root.uiGame.globemap.gameObject.activeSelf);
		Assert.Equal(Player.EInputState.Fly, GameMain.mainPlayer.controller.inputState);
	}
}

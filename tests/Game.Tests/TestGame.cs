using System.Globalization;
using UnityEngine;

/// <summary>Starts the example's scene afresh for a test and runs its frames.</summary>
public static class TestGame
{
	public static UIRoot Start()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		VFInput.map = false;
		VFInput._globemap = false;
		DSPGame.IsMenuDemo = false;
		Scene.BuildGame();
		UIRoot root = Scene.BuildUI();
		Scene.Start(root);
		return root;
	}

	public static void Frames(UIRoot root, int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++)
		{
			Scene.Frame(root, deltaTime);
		}
	}
}

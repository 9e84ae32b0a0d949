using System.Runtime.CompilerServices;

/// <summary>The game's state outside a session: the menu demo flag and the radar map globe.</summary>
public class DSPGame
{
	public static bool IsMenuDemo;

	public static UIRadarMap3DControl globemap;

	/// <summary>Ends the running game: GameMain lets go of its data.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void EndGame()
	{
		GameMain.data = null;
	}
}

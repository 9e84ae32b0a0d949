/// <summary>The running game: its data, and the player, local planet and history that the data holds.</summary>
public class GameMain
{
	public static GameData data;

	public static Player mainPlayer
	{
		get { return GameMain.data?.mainPlayer; }
	}

	public static PlanetData localPlanet
	{
		get { return GameMain.data?.localPlanet; }
	}

	public static GameHistoryData history
	{
		get { return GameMain.data?.history; }
	}
}

/// <summary>The input state: the map key, whether the player is steering, and whether the globe map is up.</summary>
public static class VFInput
{
	public static bool _globemap;

	public static bool map;

	public static bool controlling;
}

/// <summary>A planet's factory: its veins, of which the first veinCursor slots are in use.</summary>
public class PlanetFactory
{
	public int veinCursor;

	public VeinData[] veinPool;
}

/// <summary>
/// The galaxy: its stars, and the poses of every astro object (a star at index × 200 + 100, a planet
/// at its id × 200).
/// </summary>
public class GalaxyData
{
	public StarData[] stars;

	public int starCount;

	public AstroData[] astroPoses;
}

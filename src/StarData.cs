using System.Runtime.CompilerServices;

/// <summary>
/// A star of the galaxy and its planets. Its id is its index in the galaxy's star array.
/// </summary>
public class StarData
{
	public int id;

	public int index;

	public string displayName;

	public EStarType type;

	public float physicsRadius;

	public float orbitScaler;

	public int planetCount;

	public PlanetData[] planets;

	/// <summary>Set while a panel that shows the star holds its static data loaded.</summary>
	public bool staticDataLoaded;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LoadStaticData()
	{
		this.staticDataLoaded = true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ResetStaticData()
	{
		this.staticDataLoaded = false;
	}
}

using UnityEngine;

/// <summary>
/// A planet of the galaxy: where it is, what it looks like and the texts the panels show for it.
/// Its id is its star's id × 100 plus its index + 1.
/// </summary>
public class PlanetData
{
	public int id;

	public int index;

	public StarData star;

	public PlanetData orbitAroundPlanet;

	public PlanetFactory factory;

	public Transform gameObjectCenter;

	public VectorLF3 uPosition;

	public float realRadius;

	public float radius;

	public float orbitRadius;

	public string displayName;

	public int displayNameId;

	public string str_typing;

	public string str_size;

	public string str_temperature;

	public string str_rotationT;

	public string str_landPercent;

	public float waterPercent;

	public string orbitPeriodString;

	public string orbitRadiusString;

	public string orbitRadiusStringEx;

	public string rotationPeriodString;

	public string orbitInclinationString;

	public string obliquityString;

	public string orbitLongitude;

	public int theme;

	public Color realMapColor;

	public Color displayMapColor;

	public bool loaded;

	public Quaternion runtimeOrbitRotation;

	public Quaternion runtimeSystemRotation;
}

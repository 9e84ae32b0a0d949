/*
 * Holds an orbit's planet renderer and owns its per-orbit material instance, destroying that
 * instance together with the object.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class UIRadarMapPlanetOrbit : MonoBehaviour
{
	public Renderer planetBodyRenderer;

	[NonSerialized]
	public Material planetMat;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDestroy()
	{
		if (this.planetMat != null)
		{
			UnityEngine.Object.Destroy(this.planetMat);
			this.planetMat = null;
		}
	}
}

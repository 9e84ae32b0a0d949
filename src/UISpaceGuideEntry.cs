using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One space guide marker: shown at its object's place relative to the player (rpos), sized by its
/// radius, with the object's name.
/// </summary>
public class UISpaceGuideEntry : MonoBehaviour
{
	public RectTransform rectTrans;

	public Text nameText;

	public UISpaceGuideGuide uiguide;

	public StarData star;

	public PlanetData planet;

	public MessageData message;

	public float maxDist;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Set(StarData _star, Vector3 rpos, float radius, float _maxDist)
	{
		this.Show(UISpaceGuideGuide.star, _star, null, null, rpos, radius, _maxDist);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Set(PlanetData _planet, Vector3 rpos, float radius, float _maxDist)
	{
		this.Show(UISpaceGuideGuide.planet, null, _planet, null, rpos, radius, _maxDist);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Set(MessageData _message, PlanetData _planet, Vector3 rpos, float radius, float _maxDist)
	{
		this.Show(UISpaceGuideGuide.message, null, _planet, _message, rpos, radius, _maxDist);
	}

	private void Show(UISpaceGuideGuide guide, StarData _star, PlanetData _planet, MessageData _message, Vector3 rpos, float radius, float _maxDist)
	{
		this.uiguide = guide;
		this.star = _star;
		this.planet = _planet;
		this.message = _message;
		this.maxDist = _maxDist;
		base.gameObject.SetActive(true);
		this.rectTrans.localPosition = rpos;
		this.rectTrans.localScale = Vector3.one * radius;
		this.RefreshName();
	}

	/// <summary>Shows the name of the object the marker stands for.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RefreshName()
	{
		this.nameText.text = (this.planet != null) ? this.planet.displayName : this.star.displayName;
	}
}

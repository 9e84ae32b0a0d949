/// <summary>The star inspector; fadeTarget ≤ 0.001 means it is fading out.</summary>
public class UIStarInspector : ManualBehaviour
{
	public float fadeTarget;
}

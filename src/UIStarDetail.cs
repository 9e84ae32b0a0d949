/// <summary>The star detail panel; fadeTarget ≤ 0.001 means it is fading out.</summary>
public class UIStarDetail : ManualBehaviour
{
	public float fadeTarget;
}

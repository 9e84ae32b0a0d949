using UnityEngine;
using UnityEngine.UI;

/// <summary>A button with a tip; isAnyHovering tells whether the mouse is over any button.</summary>
public class UIButton : MonoBehaviour
{
	public static bool isAnyHovering;

	public Button button;

	public TipSettings tips = new TipSettings();

	public class TipSettings
	{
		public string tipTitle;
	}
}

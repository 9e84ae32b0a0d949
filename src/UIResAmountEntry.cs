/*
 * One resource row. The value text lives in a StringBuilder that sb, valueString and SetInfo
 * rewrite, and DisplayStringBuilder shows it only when observed is set, otherwise "???". The label
 * shows overrideLabel when it has text, and the label given to SetInfo otherwise. Because the
 * value setters redraw at once, observed should be set before the value is written.
 */
using System.Runtime.CompilerServices;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIResAmountEntry : MonoBehaviour
{
	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public Text labelText;

	[SerializeField]
	public Image iconImage;

	[SerializeField]
	public UIButton iconButton;

	[SerializeField]
	public Text valueText;

	[SerializeField]
	public Color normalColor;

	[SerializeField]
	public Color highlightColor;

	[SerializeField]
	public bool observed;

	private StringBuilder _sb = new StringBuilder();

	public int refId;

	public string _label;

	public string _overrideLabel;

	public Sprite iconVein;

	[SerializeField]
	public Sprite iconHide;

	public StringBuilder sb
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this._sb;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Replaces the buffer contents instead of appending, then redraws.
			this._sb.Length = 0;
			this._sb.Append(value);
			this.DisplayStringBuilder();
		}
	}

	public string valueString
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this.sb.ToString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			this._sb.Length = 0;
			this._sb.Append(value);
			this.DisplayStringBuilder();
		}
	}

	public string overrideLabel
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return this._overrideLabel;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			this._overrideLabel = value;
			this.labelText.text = ((!string.IsNullOrEmpty(this._overrideLabel)) ? this._overrideLabel : this._label);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetIndex(int index)
	{
		this.refId = index;
		// Rows are 30 units tall and stacked downward: index 3 sits at y −90.
		this.rectTrans.anchoredPosition = new Vector2(0f, index * -30f);
		this.rectTrans.sizeDelta = new Vector2(0f, 30f);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetInfo(int index, string label, Sprite icon, string tip, bool highlightLabel, bool highlightValue, string strBuilderFormat)
	{
		this.refId = index;
		this._label = label;
		this.labelText.text = ((!string.IsNullOrEmpty(this._overrideLabel)) ? this._overrideLabel : this._label);
		this.iconButton.button.interactable = true;
		if (icon != null)
		{
			// An icon named "icon_3D" shows iconVein; any other icon is shown as given.
			if (icon.name != "icon_3D")
			{
				this.iconImage.sprite = icon;
			}
			else
			{
				this.iconImage.sprite = this.iconVein;
			}
		}
		else
		{
			this.iconImage.sprite = null;
		}
		this.iconButton.gameObject.SetActive(true);
		this.iconButton.tips.tipTitle = tip;
		this._sb.Length = 0;
		// The format string is copied whole as the initial value text. SetInfo leaves observed
		// unchanged, so an unobserved row still shows "???".
		this._sb.Append(strBuilderFormat, 0, strBuilderFormat.Length);
		this.valueText.color = (highlightValue ? this.highlightColor : this.normalColor);
		this.DisplayStringBuilder();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetObserved(bool _observed)
	{
		this.observed = _observed;
		// Swaps the icon, value and label together; an unobserved row shows the hide icon and
		// "???" in both texts.
		this.iconImage.sprite = (this.observed ? this.iconVein : this.iconHide);
		this.valueText.text = (this.observed ? this._sb.ToString() : "???");
		this.overrideLabel = (this.observed ? null : "???");
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetEmpty()
	{
		this.observed = false;
		this.iconImage.sprite = null;
		this.valueText.text = "";
		this.overrideLabel = "";
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DisplayStringBuilder()
	{
		this.valueText.text = (this.observed ? this._sb.ToString() : "???");
	}
}

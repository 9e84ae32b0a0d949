using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A drop-down list. Its child "Text" shows the chosen item; choosing an item sets section and calls
/// back.
/// </summary>
public class UIComboBox : MonoBehaviour
{
	public List<string> items;

	public int section;

	public Action onItemIndexChange;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Setup(List<string> _items, int _section, int _listLimit, Action _onItemIndexChange)
	{
		this.items = _items;
		this.onItemIndexChange = _onItemIndexChange;
		this.Show(_section);
	}

	/// <summary>The player picks the item at index.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnItemClick(int index)
	{
		this.Show(index);
		this.onItemIndexChange?.Invoke();
	}

	private void Show(int index)
	{
		this.section = index;
		base.transform.Find("Text").GetComponent<Text>().text = this.items[index];
	}
}

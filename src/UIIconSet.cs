using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// A row of icons: sprites holds them by slot, from firstNormalSprite on the normal ones;
/// RefreshIcon shows one.
/// </summary>
public class UIIconSet
{
	public Sprite[] sprites = new Sprite[10];

	public int firstNormalSprite;

	public Sprite shownSprite;

	/// <summary>Shows the sprite of slot index, or the first normal one.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RefreshIcon(int index, bool normal)
	{
		this.shownSprite = this.sprites[normal ? this.firstNormalSprite : index];
	}
}

/// <summary>The planet detail panel's icons: the icon set it shows, and the material and colour icons it builds.</summary>
public partial class UIPlanetDetail
{
	public UIIconSet iconSet = new UIIconSet();

	public MaterialIconBuilder planetMat = new MaterialIconBuilder();

	public ColorIconBuilder planetColor = new ColorIconBuilder();
}

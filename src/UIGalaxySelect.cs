/// <summary>The galaxy-select menu; isMenuDisplaying tells whether it is up.</summary>
public class UIGalaxySelect : ManualBehaviour
{
	public static bool isMenuDisplaying;
}

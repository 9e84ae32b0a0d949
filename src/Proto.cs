/// <summary>A row of the game's proto data, found by its ID.</summary>
public class Proto
{
	public int ID;
}

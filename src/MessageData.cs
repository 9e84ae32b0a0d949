/// <summary>A message left in the galaxy; planetId is the planet's id (star id × 100 + index + 1).</summary>
public class MessageData
{
	public int planetId;
}

/// <summary>Interstellar logistics: the ships in flight.</summary>
public class GalacticTransport
{
	public LogisticShipRenderer shipRenderer;
}

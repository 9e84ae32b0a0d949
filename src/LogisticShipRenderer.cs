/// <summary>The logistic ships drawn this frame; state 2 is a ship in flight.</summary>
public class LogisticShipRenderer
{
	public int carCapacity;

	public ShipRenderingData[] carPool;

	public struct ShipRenderingData
	{
		public int state;

		public VectorLF3 uPos;

		public int planetOrId;

		public int otherGId;
	}
}

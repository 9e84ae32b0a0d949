/// <summary>The carriers drawn this frame; uStatus 2 is a carrier in space.</summary>
public class DFCarrierRenderer
{
	public int capacity;

	public CarrierRenderingData[] pool;

	public struct CarrierRenderingData
	{
		public int uStatus;

		public VectorLF3 uPos;

		public int starId;
	}
}

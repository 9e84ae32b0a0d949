/// <summary>A vein of a planet: id ≤ 0 marks an empty slot; type is 0..15.</summary>
public struct VeinData
{
	public int id;

	public int type;

	public int amount;
}

/// <summary>An element kept in a pool, found by its ID.</summary>
public interface IPoolElement
{
	int ID { get; set; }
}

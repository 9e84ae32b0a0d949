/// <summary>The main player: its controller, its position on the map and in the universe, and its sand.</summary>
public class Player
{
	public PlayerController controller;

	public UnityEngine.Vector3 position;

	public VectorLF3 uPosition;

	public long sandCount;

	public enum EInputState
	{
		DigitalKey,
		Fly,
		FreeMode
	}
}

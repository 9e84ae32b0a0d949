/// <summary>The pose of a star or planet in the universe.</summary>
public struct AstroData
{
	public VectorLF3 uPosition;
}

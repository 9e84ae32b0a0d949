/// <summary>A model and its surface material.</summary>
public class ModelProto : Proto
{
	public string SurfaceMaterial;
}

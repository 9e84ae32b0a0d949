/// <summary>A recipe; ModelIndex is the model of what it makes.</summary>
public class RecipeProto : Proto
{
	public int ModelIndex;
}

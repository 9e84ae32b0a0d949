/// <summary>Kinds of star.</summary>
public enum EStarType
{
	MainSeqStar,
	NeutronStar,
	BlackHole
}

/// <summary>What a space guide marker stands for.</summary>
public enum ESpaceGuideType
{
	Star,
	Planet,
	Message,
	Battery,
	DfSolar
}

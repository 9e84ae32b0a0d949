/// <summary>What a radar map guide marker points at.</summary>
public enum ERadarMapGuideType
{
	Construction,
	SelfTinder
}

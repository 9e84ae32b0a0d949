/// <summary>What a space guide marker currently shows: nothing, a star, a planet or a message.</summary>
public enum UISpaceGuideGuide
{
	none,
	star,
	planet,
	message
}

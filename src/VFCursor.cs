/// <summary>The mouse cursors the game shows.</summary>
public enum VFCursor
{
	globemap
}

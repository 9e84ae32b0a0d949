/// <summary>Windows that UIGame.QuickDestroyWindow can close and destroy.</summary>
public enum UIWindowType
{
	Globemap
}

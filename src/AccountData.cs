/// <summary>Named by the game data's declarations only.</summary>
public class AccountData
{
}

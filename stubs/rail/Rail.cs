// Stand-in for the rail platform SDK: not the SDK itself, only the types that src/rail uses.
namespace rail
{
	public enum LeaderboardType
	{
		LEADERBOARD_TYPE_NONE = 0
	}

	public enum LeaderboardUploadType
	{
		LEADERBOARD_UPLOAD_TYPE_NONE = 0
	}

	public enum EnumRailOptionalValue
	{
		kUnSpecified = 0
	}

	public enum EnumRoomType
	{
		FRIENDS_ONLY = 0
	}

	public enum EnumRailPropertyValueType
	{
		NUMBER = 0
	}

	public enum EnumRailComparisonType
	{
		EQUAL = 0
	}

	public enum EnumRailSortType
	{
		ORDER_DESC = 0
	}

	public class LeaderboardData
	{
	}

	public class RailID
	{
	}

	public class RailKeyValue
	{
	}
}

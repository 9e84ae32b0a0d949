using rail;
using Xunit;

public class RailParameterTests
{
	[Fact]
	public void RequestsStartWithTheDocumentedDefaults()
	{
		RoomOptions options = new RoomOptions();
		Assert.Equal((4u, EnumRoomType.FRIENDS_ONLY, false, "", ""), (options.max_members, options.type, options.enable_team_voice, options.password, options.room_tag));
		RoomInfoListFilter filter = new RoomInfoListFilter();
		Assert.Equal(("", "", 1u), (filter.room_tag, filter.room_name_contained, filter.available_slot_at_least));
		Assert.All(new[] { filter.filter_password, filter.filter_friends_owned, filter.filter_friends_in_room }, (EnumRailOptionalValue v) => Assert.Equal(EnumRailOptionalValue.kUnSpecified, v));
		Assert.Empty(filter.key_filters);
		RoomInfoListFilterKey key = new RoomInfoListFilterKey();
		Assert.Equal(("", EnumRailPropertyValueType.NUMBER, "", EnumRailComparisonType.EQUAL), (key.key_name, key.value_type, key.filter_value, key.comparison_type));
		RoomInfoListSorter sorter = new RoomInfoListSorter();
		Assert.Equal((EnumRailSortType.ORDER_DESC, EnumRailPropertyValueType.NUMBER, 0.0), (sorter.property_sort_type, sorter.property_value_type, sorter.close_to_value));
		RoomMemberInfo member = new RoomMemberInfo();
		Assert.Null(member.member_kvs);
		Assert.Equal(0ul, member.room_id);
		RequestLeaderboardEntryParam request = new RequestLeaderboardEntryParam();
		Assert.Equal((LeaderboardType.LEADERBOARD_TYPE_NONE, false), (request.type, request.user_coordinate));
		UploadLeaderboardParam upload = new UploadLeaderboardParam();
		Assert.NotNull(upload.data);
		Assert.Equal(LeaderboardUploadType.LEADERBOARD_UPLOAD_TYPE_NONE, upload.type);
	}
}

/*
 * Checks the defaults of the rail request and room parameter objects, each built with its
 * parameterless constructor.
 */
using rail;
using Xunit;

public class RailParameterTests
{
	[Fact]
	public void RequestsStartWithTheDocumentedDefaults()
	{
		RoomOptions options = new RoomOptions();
		Assert.Equal((4u, false, "", ""), (options.max_members, options.enable_team_voice, options.password, options.room_tag));
		RoomInfoListFilter filter = new RoomInfoListFilter();
		Assert.Equal(("", "", 1u), (filter.room_tag, filter.room_name_contained, filter.available_slot_at_least));
		Assert.Empty(filter.key_filters);
		RoomInfoListFilterKey key = new RoomInfoListFilterKey();
		Assert.Equal(("", ""), (key.key_name, key.filter_value));
		RoomInfoListSorter sorter = new RoomInfoListSorter();
		Assert.Equal(("", 0.0), (sorter.property_key, sorter.close_to_value));
		RoomMemberInfo member = new RoomMemberInfo();
		Assert.Equal(("", 0u, 0ul), (member.member_name, member.member_index, member.room_id));
		// member_kvs stays null while member_id is already an object.
		Assert.Null(member.member_kvs);
		Assert.NotNull(member.member_id);
		RequestLeaderboardEntryParam request = new RequestLeaderboardEntryParam();
		Assert.Equal((0, 0, false), (request.range_start, request.range_end, request.user_coordinate));
		// The upload parameter starts with a data object ready to fill.
		Assert.NotNull(new UploadLeaderboardParam().data);
	}
}

using System.Runtime.InteropServices;

namespace rail
{
    /// <summary>
    /// Defaults give a friends-only room for four members with no password, team voice off and no
    /// tag.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RoomOptions
    {
        /// <summary>
        /// The total max members.
        /// </summary>
        public uint max_members = 4;

        /// <summary>
        /// The visibility type of the room.
        /// </summary>
        public EnumRoomType type = EnumRoomType.FRIENDS_ONLY;

        /// <summary>
        /// Indicates whether team voice is enabled in this room.
        /// </summary>
        public bool enable_team_voice = false;

        /// <summary>
        /// The join password of the room.
        /// </summary>
        public string password = "";

        /// <summary>
        /// Sometimes we may have multiple lobby/teams. The tag can be used to indicate the team.
        /// </summary>
        public string room_tag = "";
    };
}

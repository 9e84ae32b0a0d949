using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace rail
{
    /// <summary>
    /// Defaults list any room with at least one free slot, applying no password, friend or property
    /// filters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RoomInfoListFilter
    {
        /**
         *  Sometimes we have multiple lobby or multiple teams, we can easily by assign room tag to login users into different lobby or teams.
         */
        public string room_tag = "";

        /**
         *  You can filter the room by its name
         */
        public string room_name_contained = "";

        /**
         * Filter the password value:
         */
        public EnumRailOptionalValue filter_password = EnumRailOptionalValue.kUnSpecified; 

        /**
         * Whether only get the room which user's friend owned also login this room.
         */
        public EnumRailOptionalValue filter_friends_owned = EnumRailOptionalValue.kUnSpecified; 

        /**
         *  Whether only get the room which friends also in the room
         */
        public EnumRailOptionalValue filter_friends_in_room = EnumRailOptionalValue.kUnSpecified;

        /**
         * If you want search the room which contains at least some available slot, you can set teh value here
         */
        public uint available_slot_at_least = 1;

        /// <summary>
        /// filter room by property
        /// </summary>
        public List<RoomInfoListFilterKey> key_filters = new List<RoomInfoListFilterKey>();
    };
}

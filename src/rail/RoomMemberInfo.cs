/*
 * Describes one room member, laid out sequentially for ANSI marshaling.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace rail
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RoomMemberInfo
    {
        public string member_name = "";
        /// <summary>
        /// Starts null rather than empty, so readers must check it before iterating.
        /// </summary>
        public List<RailKeyValue> member_kvs = null;
        public RailID member_id = new RailID();
        public uint member_index = 0;
        public ulong room_id = 0; // 0: invalid room id
    };
}

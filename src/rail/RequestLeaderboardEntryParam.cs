/*
 * Holds a leaderboard entry request, laid out sequentially for ANSI marshaling.
 */
using System.Runtime.InteropServices;

namespace rail
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class RequestLeaderboardEntryParam
    {
        /// <summary>
        /// Declared before range_start; with sequential layout this declaration order is the
        /// marshaled order.
        /// </summary>
        public int range_end;
        public int range_start;
        public LeaderboardType type = LeaderboardType.LEADERBOARD_TYPE_NONE;
        public bool user_coordinate = false;
    };
}

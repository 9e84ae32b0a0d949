/*
 * Pairs leaderboard data with an upload type for sequential ANSI marshaling.
 */
using System.Runtime.InteropServices;

namespace rail
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class UploadLeaderboardParam
    {
        /// <summary>
        /// Created with the object, so data starts non-null.
        /// </summary>
        public LeaderboardData data = new LeaderboardData();
        public LeaderboardUploadType type = LeaderboardUploadType.LEADERBOARD_UPLOAD_TYPE_NONE;
    };
}

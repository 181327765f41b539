namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the time span over which scores will be displayed on a leaderboard.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// The leaderboard will display scores from within the past day.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// The leaderboard will display scores from within the past week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// The leaderboard will display scores from the entire history of a game.
        /// </summary>
        AllTime = 3
    }
}

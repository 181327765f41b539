namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates where the leaderboard should initially start.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// This directs the leaderboard to display the top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// This directs the leaderboard to display scores centered on the current
        /// player's score.
        /// </summary>
        PlayerCentered = 2
    }
}

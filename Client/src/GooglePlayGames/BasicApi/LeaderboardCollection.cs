namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The collection associated with a leaderboard that display scores
    /// from different categories of players.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The leaderboard will display scores from across all players of a game.
        /// </summary>
        Public = 1,

        /// <summary>
        /// The leaderboard will display scores from friends of the current player.
        /// </summary>
        Social = 2
    }
}

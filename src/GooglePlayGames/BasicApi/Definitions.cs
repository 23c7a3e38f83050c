namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines the different ways a leaderboard's scores can be displayed.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Start with the top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start from the scores near the logged in player.
        /// </summary>
        PlayerCentered = 2,
    }

    /// <summary>
    /// Defines the time span a leaderboard captures.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Constrain scores to today.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Constrain scores to the current week.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Do not constrain in scores with a particular time span
        /// </summary>
        AllTime = 3,
    }

    /// <summary>
    /// Defines the different leaderboard "collections" that can filter scores.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Constrain a leaderboard to the public score collection.
        /// This is the default.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Constrain a leaderboard query to only those scores made by friends of
        /// the current player.
        /// </summary>
        Social = 2,
    }
}

namespace GooglePlayGames.BasicApi.Events {
    /// <summary>
    /// Event visibility.
    /// </summary>
    public enum EventVisibility {
        /// <summary>
        /// Starts at 1, so default(EventVisibility) matches no named member.
        /// </summary>
        Hidden = 1,
        Revealed = 2
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Data source to use when loading a snapshot.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork is 0, so it is the default DataSource value.
        /// </summary>
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }
};

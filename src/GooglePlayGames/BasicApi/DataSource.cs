namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines the source from which to load a resource from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the local cache. Will fall back to the network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Only read from the network.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}

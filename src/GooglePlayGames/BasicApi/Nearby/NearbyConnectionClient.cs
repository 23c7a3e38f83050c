namespace GooglePlayGames.BasicApi.Nearby {
    /// <summary>
    /// Interface used to receive messages. (This is after endpoints have been
    /// connected.)
    /// </summary>
    public interface IMessageListener {
        /// <summary>
        /// Called when a specified endpoint has sent a message.
        /// </summary>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
                               bool isReliableMessage);

        /// <summary>
        /// Called when the specified remote endpoint has disconnected.
        /// </summary>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }

    /// <summary>
    /// Interface used to get discovery callbacks, i.e. when an endpoint is found
    /// nearby or when one is lost.
    /// </summary>
    public interface IDiscoveryListener {
        /// <summary>
        /// Called when an endpoint is discovered nearby using adverstising.
        /// See <see cref="INearbyConnectionClient.StartDiscovery" />.
        /// </summary>
        /// <param name="discoveredEndpoint">Discovered endpoint object.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an endpoint is lost nearby.
        /// Please note that this callback will only be made on a "best-effort"
        /// basis. Framework limitations may not permit its call.
        /// </summary>
        /// <param name="lostEndpointId">Endpoint identifier of the lost
        /// endpoint.</param>
        void OnEndpointLost(string lostEndpointId);
    }

    /// <summary>
    /// Initialization status.
    /// </summary>
    public enum InitializationStatus {
        /// <summary>
        /// Initialization succeeded.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Nearby connections library is older than what's supported.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error occurred.
        /// </summary>
        InternalError = 2
    }
}

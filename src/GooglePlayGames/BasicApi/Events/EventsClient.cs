namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;

    using OurUtils = GooglePlayGames.OurUtils.Logger;

    /// <summary>
    /// Represents the visibility of an event.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event is hidden.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// The event is revealed.
        /// </summary>
        Revealed = 2,
    };

    /// <summary>
    /// Provides methods to interact with events.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches and loads all events from the server.
        /// </summary>
        /// <param name="source">Source where to try to load from;
        /// this is a combination of flags.</param>
        /// <param name="callback">Callback upon completion.
        /// The response code and a list of all events (can be empty) fetched</param>
        void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches and loads the specified event from the server.
        /// </summary>
        /// <param name="source">Source where to try to load from;
        /// this is a combination of flags.</param>
        /// <param name="callback">Callback upon completion,
        /// returns the response code </param>
        void FetchEvent(
            DataSource source,
            string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the event.
        /// </summary>
        /// <param name="eventId">Event identifier.</param>
        /// <param name="stepsToIncrement">Steps to increment by.
        /// If the event doesn't exist
        /// this does nothing.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);

    }
}

namespace GooglePlayGames.BasicApi.Events {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Client for reporting event on GPG.
    /// </summary>
    public interface IEventsClient {
        /// <summary>
        /// Fetches all events of the current player.
        /// </summary>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches the event of the specified eventId.
        /// </summary>
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event of the specified event ID.
        /// </summary>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}

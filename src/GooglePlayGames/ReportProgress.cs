namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Delegate for reporting progress (used by quests and events). This function
    /// should interact with the Android SDK and notify it that progress
    /// has been made towards a given quest/event.
    /// </summary>
    /// <param name="id">Id for the quest or event that we're impacting</param>
    /// <param name="progress">Cumulative amount of progress made toward the
    /// quest</param>
    /// <param name="callback">Called when the call to the SDK is complete</param>
    internal delegate void ReportProgress(string id, double progress,
                                          Action<bool> callback);

}

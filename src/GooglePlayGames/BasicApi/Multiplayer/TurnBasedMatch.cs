namespace GooglePlayGames.BasicApi.Multiplayer {

    /// <summary>
    /// Delegate for when the app receives an invitation.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

namespace GooglePlayGames.BasicApi
{
    using System;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// Delegate for when the app receives an invitation to a real time game.
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        Invitation invitation, bool shouldAutoAccept);
}

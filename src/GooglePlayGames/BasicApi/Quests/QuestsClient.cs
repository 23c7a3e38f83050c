namespace GooglePlayGames.BasicApi.Quests
{
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// Defines constants that represent the status codes that indicate success of a
    /// claim milestone request.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        /// A claim milestone operation was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// A claim milestone status paramater was invalid.
        /// There may be a problem with the client code.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// An internal error occurred while processing the request.
        /// The operation was not sucessfule.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// An authentication error occurred while sending the claim milestone request.
        /// The Player may not be authorized to perform  this action.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// The claim milestone attempt was not successful after several attempts.
        /// The client will not automatically retry this claim.
        /// The client may attempt to send the claim request again at a later time.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// The milestone was already claimed.
        /// There are no further pending claims for the milestone for this player.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// The claim milestone could not be made because the milestone wasn't claimable.
        /// For example, the milestone may have been in the upcoming or
        /// accepted state.
        /// </summary>
        MilestoneClaimFailed = 6
    }

    /// <summary>
    /// Defines constants that represent the status codes that indicate success of an
    /// accept quest request.
    /// </summary>
    public enum QuestAcceptStatus
    {
        /// <summary>
        /// An accept quest operation was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// A quest ID parameter was invalid.
        /// There may be a problem with the client code.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// An internal error occurred while processing the request.
        /// The operation was not successfule.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// An authentication error occurred while sending the accept quest request.
        /// The Player may not be authorized to perform this action.
        /// </summary>
        NotAuthorized = 3,


        /// <summary>
        /// The accept quest attempt was not successful after several attempts.
        /// The client will not automatically retry this accept quest.
        /// The client may attempt to send the accept quest request again at a later time.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// The requested quest was not available.
        /// It may have expired in between the Player accepting the quest, and the
        /// call to the server.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        /// The requested quest was not started.
        /// </summary>
        QuestNotStarted = 6

    }

    /// <summary>
    /// Represents different states of a milestone.
    /// </summary>
    public enum MilestoneState
    {
        /// <summary>
        /// The milestone is upcoming. Game clients must not give hints as to how to
        /// achieve the milestone when the milestone object is in this state.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// The game has not signaled that milestone has been reached.
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// The game has signaled that a milestone has been reached, but that the
        /// Player has not yet collected the reward.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// The game has signaled that the milestone has been reached,
        /// and that the player has received the reward.
        /// </summary>
        Claimed = 4,
    }

    /// <summary>
    /// Represents the different states of a quest.
    /// </summary>
    public enum QuestState
    {
        /// <summary>
        /// The quest is upcoming. A player can never see upcoming quests from the
        /// data API, however upcoming can be received using a push notification when a
        /// quest starts.
        /// </summary>
        Upcoming = 1,

        /// <summary>
        /// The quest state is open.
        /// </summary>
        Open = 2,

        /// <summary>
        /// The quest state is accepted.
        /// </summary>
        Accepted = 3,

        /// <summary>
        /// The quest state is completed.
        /// </summary>
        Completed = 4,

        /// <summary>
        /// The quest state is expired.
        /// </summary>
        Expired = 5,

        /// <summary>
        /// The quest state is failed.
        /// </summary>
        Failed = 6
    }
}

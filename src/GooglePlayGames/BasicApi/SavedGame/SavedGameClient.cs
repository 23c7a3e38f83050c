namespace GooglePlayGames.BasicApi.SavedGame {
    using System;
    using System.Collections.Generic;
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// Entry point for resolving conflicts. This will always be called from the
    /// Unity thread.
    /// </summary>
    public delegate void ConflictCallback(IConflictResolver resolver,
                                          ISavedGameMetadata original,
                                          byte[] originalData,
                                          ISavedGameMetadata unmerged,
                                          byte[] unmergedData);

    /// <summary>
    /// A conflict resolution strategy.
    /// </summary>
    public enum ConflictResolutionStrategy {
        /// <summary>
        /// Use the version where the play time was longest. If the play time was
        /// equal for
        /// both then the original version is chosen.
        /// </summary>
        UseLongestPlaytime,

        /// <summary>
        /// Always use the original version.
        /// </summary>
        UseOriginal,

        /// <summary>
        /// Always use the unmerged version.
        /// </summary>
        UseUnmerged
    }

    /// <summary>
    /// Entry point for a conflict resolver.
    /// </summary>
    public interface IConflictResolver {
        /// <summary>
        /// Chooses an option for resolving the conflict. This will be the
        /// resulting
        /// SavedGameMetadata which is used for open call. If this resolver is
        /// attempting to union two different saved games into
        /// a single for game, the developer must resolve the different binary
        /// data from the original and unmerged file externally. This will mark the
        /// open request complete.
        /// </summary>
        /// <param name="chosenMetadata">The resolved metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }

    /// <summary>
    /// Interfac for saving and loading games.
    /// </summary>
    public interface ISavedGameClient {
        /// <summary>
        /// Opens the saved game with the specified filename.
        /// </summary>
        /// <param name="filename">The name of the saved game.</param>
        /// <param name="source">The data source.</param>
        /// <param name="strategy">The conflict resolution strategy for auto
        /// resolution.</param>
        /// <param name="callback">The callback for when the request is completed.</param>
        void OpenWithAutomaticConflictResolution(string filename,
            DataSource source,
            ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens the saved game with the specified filename.
        /// </summary>
        /// <param name="filename">The name of the saved game.</param>
        /// <param name="source">The data source.</param>
        /// <param name="prefetchDataOnConflict">If set to <c>true</c> prefetch
        /// data on
        /// conflict for the conflict callback.</param>
        /// <param name="conflictCallback"> A callback called while attempting to
        /// resolve
        /// a conflict. Can be called multiple times while conflicts are resolved.</param>
        /// <param name="completedCallback">The callback for when the request is
        /// completed.</param>
        void OpenWithManualConflictResolution(string filename,
            DataSource source,
            bool prefetchDataOnConflict,
            ConflictCallback conflictCallback,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the contents of the specified saved game.
        /// </summary>
        /// <param name="metadata">The metadata for the SavedGame to
        /// read.</param>
        /// <param name="completedCallback">Completed callback.</param>
        void ReadBinaryData(ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Shows a user interface for selecting a Saved Game from those saved
        /// to this account.
        /// </summary>
        /// <param name="uiTitle">The title of the UI.</param>
        /// <param name="maxDisplayedSavedGames">The maximum displayed saved
        /// games.</param>
        /// <param name="showCreateSaveUI">If set to <c>true</c> show create
        /// save
        /// user interface.</param>
        /// <param name="showDeleteSaveUI">If set to <c>true</c> show delete
        /// save
        /// user interface.</param>
        /// <param name="callback">Callback when complete.</param>
        void ShowSelectSavedGameUI(string uiTitle,
            uint maxDisplayedSavedGames,
            bool showCreateSaveUI,
            bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Commits updates to the saved game using the provided metadata
        /// change,
        /// and new saved game data.
        /// </summary>
        /// <param name="metadata">Metadata that was read from this saved
        /// game.</param>
        /// <param name="updateForMetadata">A metadata change to be applied
        /// to the metadata.</param>
        /// <param name="updatedBinaryData">The bytes representing the saved
        /// game.</param>
        /// <param name="callback">Callback when complete.</param>
        void CommitUpdate(ISavedGameMetadata metadata,
            SavedGameMetadataUpdate updateForMetadata,
            byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches all of the save games saved by the current player.
        /// </summary>
        /// <param name="source">The data source.</param>
        /// <param name="callback">The response containing all of the metadata
        /// for the player's
        /// game saves.</param>
        void FetchAllSavedGames(DataSource source,
            Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Deletes the game with the given metadata, if it exists.
        /// </summary>
        /// <param name="metadata">the metadata object for the game to
        /// delete.</param>
        void Delete(ISavedGameMetadata metadata);
    }
}

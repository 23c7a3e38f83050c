namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;

    /// <summary>
    /// Used by the <see cref="GooglePlayGames.PlayGamesPlatform"/> to retrieve
    /// server auth codes.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// Retrieves the email field from the id token. Uses the id token stored on the device
        /// at the last login. See <see cref="GetIdToken"/> for more information.
        /// </summary>
        string GetEmail();

        /// <summary>
        /// Retrieves the email field from the id token. Uses the id token stored on the device
        /// at the last login. See <see cref="GetIdToken"/> for more information. If there was an
        /// error in fetching the token, or the token does not exist or is expired, the 
        /// callback will be executed with success=false.
        /// </summary>
        /// <param name="callback">Callback to be called with the results of the email</param>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Gets the access token for the currently logged in user.
        /// </summary>
        /// <returns>The access token to identify the logged in user with.</returns>
        string GetAccessToken();

        /// <summary>
        /// Retrieves an idToken (JWT) for the currently signed in user if available
        /// without prompting. If there is no token currently available,
        /// the callback will be invoked with null.
        /// </summary>
        /// <param name="idTokenCallback">The callback function to be invoked when the token is
        /// available. If no token is available, the value will be null.</param>
        void GetIdToken(string serverClientId, Action<string> idTokenCallback);

        /// <summary>
        /// After calling this method, the NativeClient will take over display of
        /// rationale dialogs and on denial or cancel of the consent dialog will
        /// display the rationale.
        /// </summary>
        /// <param name="rationale">Rationale.</param>
        void SetRationale(string rationale);
    }
}

/*
 * Internal per-platform hooks that build the platform configuration, create a token client for a
 * player ID with a reset flag, and fetch player stats for a native API client pointer, passing a
 * status code and the stats to the callback.
 */
namespace GooglePlayGames
{
	using System;
	using GooglePlayGames.BasicApi;
	using GooglePlayGames.Native.PInvoke;
	using GooglePlayGames.OurUtils;
	using GooglePlayGames.Native;
	using GooglePlayGames.Native.Cwrapper;
	using GooglePlayGames.BasicApi.Multiplayer;

	internal interface IClientImpl {
		GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
		GooglePlayGames.TokenClient CreateTokenClient(string playerId, bool reset);
		void GetPlayerStats(System.IntPtr apiClientPtr, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes, GooglePlayGames.BasicApi.PlayerStats> callback);
	}
}

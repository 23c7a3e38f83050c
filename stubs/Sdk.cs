// Stand-ins for the SDK types that the fragments in src/ (Google Play Games, Google Mobile Ads,
// com.google.android.gms) only name in their signatures: empty declarations, as nothing calls them.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    /// <summary>
    /// ResponseStatus has no members in this stub, unlike the Play Games plug-in's enum, which
    /// names results such as Success and Timeout.
    /// </summary>
    public enum ResponseStatus { }
    public class PlayerStats { }
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata { }
    public enum SavedGameRequestStatus { }
    public enum SelectUIStatus { }
    public struct SavedGameMetadataUpdate { }
}

namespace GooglePlayGames.OurUtils
{
    public class Logger { }
}

namespace GooglePlayGames.Native.PInvoke
{
    internal class PlatformConfiguration { }
}

namespace GooglePlayGames.Native.Cwrapper
{
    internal class EmptyMarker { }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public enum AdPosition { }
    public class AdFailedToLoadEventArgs : System.EventArgs { }
    public class CustomNativeEventArgs : System.EventArgs { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}

// Stand-ins for the ad services (the AdMob plug-in, Unity Ads, Heyzap, StartApp), not the services:
// no network; an ad is ready once loaded, unless the environment variable ADS_OFFLINE is 1, and each
// show is recorded in Engine.Record; banners go up and down by name in Engine.Banners.
using System;
using UnityEngine;

namespace admob
{
    public class AdSize
    {
        public AdSize(int width, int height) { }
    }

    public enum AdPosition { TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT }

    public class Admob
    {
        const string Interstitial = "admob interstitial", RewardedVideo = "admob rewarded video";
        static readonly Admob instance = new Admob();

        public static Admob Instance() => instance;

        public void initAdmob(string bannerId, string interstitialId) => loadInterstitial();
        public void loadInterstitial() => Engine.Ready.Add(Interstitial);
        public bool isInterstitialReady() => Ads.IsReady(Interstitial);
        public void showInterstitial() => Ads.Show(Interstitial);

        public void loadRewardedVideo(string id) => Engine.Ready.Add(RewardedVideo);
        public bool isRewardedVideoReady() => Ads.IsReady(RewardedVideo);
        /// <summary>Plays the video through and reports it finished, as Unity Ads' Show does.</summary>
        public void showRewardedVideo(UnityEngine.Advertisements.ShowOptions options = null)
        {
            Ads.Show(RewardedVideo);
            options?.resultCallback?.Invoke(UnityEngine.Advertisements.ShowResult.Finished);
        }

        public void showNativeBannerRelative(AdSize size, AdPosition position, int marginY, string id, string name)
        {
            if (!Engine.Banners.Contains(name)) Engine.Banners.Add(name);
        }

        public void removeNativeBanner(string name) => Engine.Banners.Remove(name);
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        const string Video = "unity ads video";

        public static void Initialize(string gameId) => Engine.Ready.Add(Video);
        public static bool IsReady(string placementId = null) => Ads.IsReady(Video);

        /// <summary>Plays the video through and reports it finished; the service loads the next one by itself.</summary>
        public static void Show(string placementId = null, ShowOptions options = null)
        {
            Engine.Record.Add("shown " + Video);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

namespace Heyzap
{
    /// <summary>Nothing fetches an interstitial, so none is ever available.</summary>
    public static class HZInterstitialAd
    {
        public static bool IsAvailable() => false;
        public static void Show() => Ads.Show("heyzap interstitial");
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        const string Ad = "startapp ad";

        public static void showSplash()
        {
            if (!Ads.Offline) Ads.Show("startapp splash");
        }

        public static void loadAd() => Engine.Ready.Add(Ad);

        /// <summary>Shows the loaded ad; with none loaded nothing shows.</summary>
        public static void showAd()
        {
            if (Ads.IsReady(Ad)) Ads.Show(Ad);
        }
    }
}

static class Ads
{
    internal static bool Offline => Environment.GetEnvironmentVariable("ADS_OFFLINE") == "1";

    internal static bool IsReady(string ad) => !Offline && Engine.Ready.Contains(ad);

    /// <summary>Uses the loaded ad up and records it.</summary>
    internal static void Show(string ad)
    {
        Engine.Ready.Remove(ad);
        Engine.Record.Add("shown " + ad);
    }
}

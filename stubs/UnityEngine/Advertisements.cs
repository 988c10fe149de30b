// Stand-in for the Unity Ads service, with no network: ads are ready once initialized and every video is watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized { get; internal set; }

        public static void Initialize(string gameId, bool testMode) => isInitialized = true;

        public static bool IsReady(string placementId = null) => isInitialized;

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            Console.WriteLine("Ad: " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }

        public static class Banner
        {
            public static string shown;

            public static void Show(string placementId) => shown = placementId;

            public static void Hide() => shown = null;
        }
    }
}

// Stand-in for the ad service (UnityEngine.Advertisements): an ad is ready once the service was
// initialised, and showing one shows nothing.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;
        public static bool isReady(string placementId) => initialized;
        public static void Show(string placementId) { }
    }
}

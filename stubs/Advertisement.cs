// Stand-in for Unity Ads, which can't be had here.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool loaded;

        public static void Initialize(string gameId, bool testMode)
        {
            loaded = true;
        }
        public static bool IsReady()
        {
            return loaded;
        }
        public static void Show()
        {
            Debug.Log("Unity ad shown");
            loaded = false;
        }
    }
}

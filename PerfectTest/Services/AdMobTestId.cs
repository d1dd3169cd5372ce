/*
 * Holds one ad unit identifier string per ad format, each in a static field named after its
 * format. The fields are public and not readonly, so any code can reassign them at run time and
 * later readers see the new value.
 */
using Plugin.MtAdmob;

namespace PerfectTest.Services
{
    public static class AdMobTestId
    {
        public static string AppOpen = "ca-app-pub-3940256099942544/3419835294";
        public static string Banner = "ca-app-pub-3940256099942544/6300978111";
        public static string Interstitial = "ca-app-pub-3940256099942544/1033173712";
        public static string InterstitialVideo = "ca-app-pub-3940256099942544/8691691433";
        public static string Rewarded = "ca-app-pub-3940256099942544/5224354917";
        public static string RewardedInterstitial = "ca-app-pub-3940256099942544/5354046379";
        public static string NativeAdvanced = "ca-app-pub-3940256099942544/2247696110";
        public static string NativeAdvancedVideo = "ca-app-pub-3940256099942544/1044960115";
    }
}

// Stand-in for the AdMob plug-in (namespace admob): no network and no ads, it keeps the unit IDs,
// holds at most one loaded interstitial and prints what would show.
using System;

namespace admob
{
    public enum AdSize { SmartBanner }

    public enum AdPosition { BOTTOM_CENTER }

    public class Admob
    {
        static Admob instance;
        string bannerID, interstitialID;
        bool interstitialLoaded;

        public static Admob Instance() => instance ??= new Admob();

        public void initAdmob(string bannerID, string interstitialID)
        {
            this.bannerID = bannerID;
            this.interstitialID = interstitialID;
            Console.WriteLine($"ad init {bannerID} {interstitialID}");
        }

        public void loadInterstitial() => interstitialLoaded = interstitialID != null;

        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            interstitialLoaded = false;
            Console.WriteLine("ad interstitial shown");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            Console.WriteLine($"ad banner {size} {position}");
        }
    }
}

// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service that can't be had
// here: no ads are fetched; it prints when the banner is shown, hidden or destroyed and when an
// interstitial is shown or destroyed, so that a player sees what the screen would show.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize { public static readonly AdSize IABBanner = new AdSize(); }

    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() { return new AdRequest(); } }
    }

    public class BannerView
    {
        bool shown, destroyed;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { }
        public void Show() { Set(true); }
        public void Hide() { Set(false); }
        public void Destroy() { Set(false); destroyed = true; Console.WriteLine("Banner destroyed"); }

        void Set(bool show)
        {
            if (destroyed || shown == show) return;
            shown = show;
            Console.WriteLine(show ? "Banner shown" : "Banner hidden");
        }
    }

    public class InterstitialAd
    {
        bool loaded, destroyed;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = !destroyed; }
        public void Destroy() { destroyed = true; loaded = false; Console.WriteLine("Interstitial destroyed"); }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Interstitial shown");
        }
    }
}

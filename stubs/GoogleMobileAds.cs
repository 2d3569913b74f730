// Stand-in for the Google Mobile Ads Unity plugin (AdMob banners, namespace GoogleMobileAds.Api): a banner
// keeps whether it is loaded (until destroyed) and shown; nothing is drawn. BannerView.Banners lists the banners made since the
// last engine reset, for tests.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();

        AdSize() { }
    }

    public class AdRequest
    {
        AdRequest() { }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        static readonly List<BannerView> banners = new List<BannerView>();

        static BannerView() { Engine.Resetting += banners.Clear; }

        public static IReadOnlyList<BannerView> Banners => banners;

        bool loaded;
        bool visible = true;   // a banner shows once loaded until hidden, as the plugin's does

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { banners.Add(this); }

        public bool IsShown => loaded && visible;

        public void LoadAd(AdRequest request) { loaded = request != null; }

        public void Show() { visible = true; }

        public void Hide() { visible = false; }

        public void Destroy() { loaded = false; }
    }
}

// Stands in for the banner client that talks to the Google Mobile Ads Android SDK. No ad service
// is reached: a load succeeds at once, unless the ad unit id is empty, and the banner is printed.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;
        private string adUnitId;
        private AdSize adSize;
        private AdPosition position;
        internal bool shown = true, destroyed;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                listener.FireAdFailedToLoad("Ad unit id is empty");
                return;
            }
            Console.WriteLine("banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " at " + position);
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            shown = true;
        }

        public void HideBannerView()
        {
            shown = false;
        }

        public void DestroyBannerView()
        {
            destroyed = true;
        }
    }
}

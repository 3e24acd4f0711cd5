// Stands in for the interstitial client that talks to the Google Mobile Ads Android SDK. No ad
// service is reached: a load succeeds as the next frame begins, unless the ad unit id is empty;
// showing prints the ad and closes it as a user would. As a billing stand-in it reports no
// purchase: it answers unpaid.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        private IAdListener listener;
        private string adUnitId;
        private bool loaded;
        internal IInAppPurchaseListener purchaseListener;
        internal string androidPublicKey;

        public AndroidInterstitialClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(adUnitId))
            {
                listener.FireAdFailedToLoad("Ad unit id is empty");
                return;
            }
            UnityEngine.Engine.NextFrame += () =>
            {
                loaded = true;
                listener.FireAdLoaded();
            };
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// The ad is used up once shown.
        /// </summary>
        public void ShowInterstitial()
        {
            Console.WriteLine("interstitial " + adUnitId + " shown");
            loaded = false;
            listener.FireAdOpened();
            listener.FireAdClosing();
            listener.FireAdClosed();
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
        {
            purchaseListener = listener;
            this.androidPublicKey = androidPublicKey;
        }
    }
}

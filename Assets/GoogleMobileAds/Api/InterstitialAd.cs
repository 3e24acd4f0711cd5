/*
 * Wraps a platform interstitial client. The constructor obtains the client with this ad as
 * listener, so load, open and close come back through AdEvents. LoadAd, IsLoaded, Show and Destroy
 * pass straight to the client. The ad also serves as the client's purchase listener, relaying to
 * the handler that was set.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A full-screen ad, through the platform's interstitial client. Purchases offered in the ad go
    /// to the handler set by SetInAppPurchaseHandler.
    /// </summary>
    public class InterstitialAd : AdEvents, IInAppPurchaseListener
    {
        private IGoogleMobileAdsInterstitialClient client;
        private IInAppPurchaseHandler handler;

        public InterstitialAd(string adUnitId)
        {
            client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }

        public void Destroy()
        {
            client.DestroyInterstitial();
        }

        public void SetInAppPurchaseHandler(IInAppPurchaseHandler handler)
        {
            this.handler = handler;
            // handler must be non-null, since its AndroidPublicKey is read here. The ad itself,
            // not the handler, is registered, so the two methods below do the relaying.
            client.SetInAppPurchaseParams(this, handler.AndroidPublicKey);
        }

        /// <summary>
        /// Both relays use the handler stored by SetInAppPurchaseHandler, so that call must come
        /// before any purchase callback.
        /// </summary>
        void IInAppPurchaseListener.FireOnInAppPurchaseFinished(IInAppPurchaseResult result)
        {
            handler.OnInAppPurchaseFinished(result);
        }

        bool IInAppPurchaseListener.FireIsValidPurchase(string sku)
        {
            return handler.IsValidPurchase(sku);
        }
    }
}

using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

#if UNITY_ANDROID
using GoogleMobileAds.Android;
#elif UNITY_IPHONE
using GoogleMobileAds.iOS;
#endif

namespace GoogleMobileAds
{
    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(
                IAdListener listener)
        {
#if UNITY_EDITOR
            return null;
#elif UNITY_ANDROID
            return new AndroidBannerClient(listener);
#elif UNITY_IPHONE
			return new iOSBannerClient(listener);
#endif
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
                IAdListener listener)
        {
#if UNITY_EDITOR
            return null;
#elif UNITY_ANDROID
            return new AndroidInterstitialClient(listener);
#elif UNITY_IPHONE
			return new iOSInterstitialClient(listener);
#endif
        }
    }
}

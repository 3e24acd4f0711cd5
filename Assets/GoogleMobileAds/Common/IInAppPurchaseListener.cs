/*
 * Internal bridge relaying purchase completion and SKU validity checks, mirroring
 * IInAppPurchaseHandler's two methods.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
        bool FireIsValidPurchase(string sku);
    }
}

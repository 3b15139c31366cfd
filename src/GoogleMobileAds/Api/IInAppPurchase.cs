using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    // Implement this interface to signal to AdMob Android SDK that your app
    // supports In-App Purchases and include a set of callbacks that will be
    // called when a purchase is made.
    public interface IInAppPurchaseHandler
    {
        // Informs your app that a purchase has been completed. Your app must
        // call IInAppPurchaseResult.FinishPurchase() to complete the purchase
        // process. Optionally, your app may perform additional actions
        // synchronously or asynchronously, as long as the additional
        // actions do not block the execution of IInAppPurchaseResult.FinishPurchase()
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        // Informs your app that a purchase is valid. AdMob will call this
        // function to determine whether a purchase is valid before withholding
        // a reward if Skip Verification is off. Note: This function must run on
        // the main thread. If it does not, this function will return false.
        // We suggest it returns true in all cases to prevent possible false
        // negatives.
        bool IsValidPurchase(string sku);

        // These need to be added to your Unity project d/b/a your own security
        // context. This may be the same context used to access these scripts
        // depending on how you wish to implement this feature. More info can be
        // found by logging into your google play developer console.
        string AndroidPublicKey { get; }

    }

    // Implement this interface to signal to your app that an In-App Purchase
    // was made and needs to be finished through calling FinishPurchase() in
    // this interface's implementation.
    public interface IInAppPurchaseResult
    {
        // Informs AdMob that the purchase process is complete and to release
        // the user's reward. The call to FinishPurchase()must be done on the main
        // thread (Unity's primary thread).
        // After calling FinishPurchase, your app should consume/acknowlegde
        // the in-app purchase product
        void FinishPurchase();

        // Returns a string of the SKU for this product.
        string ProductId { get; }
    }
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for the processor of in-app purchases on an AppInstallAd.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in app purchase. GoogleMobileAds will call this method on your
        /// customInAppPurchaseProcessor instance when an InAppPurchase occurs.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

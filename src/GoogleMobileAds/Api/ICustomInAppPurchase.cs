namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for handling in-app purchases on an AppInstallAd.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id for the purchase within the client's Google Play or iTunes Store database.
        /// </summary>
        /// <value>The product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution for the purchase result.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}

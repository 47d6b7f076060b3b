namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface to communicate with the inAppPurchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product id for the purchase within the client's Google Play or iTunes Store database.
        /// </summary>
        /// <value>The product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishs the purchase transaction.
        /// <para/>
        /// On iOS the inAppPurchase will not be finished if this method is not called.
        /// </summary>
        void FinishPurchase();
    }
}

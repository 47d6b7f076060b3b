namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for the default inAppPurchaseProcessor for GoogleMobileAds.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when in app purchase result is availible.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns true if the purchase is valid.
        /// </summary>
        /// <returns><c>true</c>, if product ID is validated, <c>false</c> otherwise.</returns>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// This methods returns the AndroidPublicKey. This is used only for the extended DefaultInAppPurchaseProcessor used for validations.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }
}

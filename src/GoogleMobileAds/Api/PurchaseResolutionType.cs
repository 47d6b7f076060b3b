namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In app purchase result.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure.
        /// </summary>
        Failure,
        /// <summary>
        /// Success.
        /// </summary>
        Success,
        /// <summary>
        /// Cancelled.
        /// </summary>
        Cancelled,
        /// <summary>
        /// The product is invalid.
        /// </summary>
        InvalidProduct,
    }
}

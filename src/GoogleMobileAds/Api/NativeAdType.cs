namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Only custom template ads are defined. A matching loaded event exists on the loader
        /// client.
        /// </summary>
        CustomTemplate,
    }
}

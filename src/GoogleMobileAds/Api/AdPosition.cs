namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position on the device screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The screen edge or corner where a banner is anchored. This is passed to
        /// CreateBannerView.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}

using System;

using System.Runtime.InteropServices;

namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Native Ad types used for native ad formats.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
	public struct NativeAdTypes
    {
        /// <summary>
        /// Sequential layout keeps these three flags in declared order for native interop.
        /// </summary>
        public Boolean CustomTemplateAd;
        public Boolean AppInstallAd;
        public Boolean ContentAd;
    }
}

namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// This interface encapsulates all methods common to every NativeCustomTemplateClient bridge.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Assets are read by name, and GetAvailableAssetNames lists the keys to pass to GetText
        /// and GetImageByteArray.
        /// </summary>
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}

// Stand-in for the Google Mobile Ads service: the types that the plugin's interfaces under src/
// name, and the banner and interstitial views that AdsManager uses. It shows nothing and prints
// what it was asked.
using System;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}

	public class BannerView {
		readonly string adUnitId;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			Console.WriteLine ("Ads: banner " + adUnitId + " created at " + position);
		}

		/// <summary>A banner shows once it is loaded.</summary>
		public void LoadAd (AdRequest request) {
			Console.WriteLine ("Ads: banner " + adUnitId + " loaded and shown");
		}

		public void Show () {
			Console.WriteLine ("Ads: banner " + adUnitId + " shown");
		}

		public void Hide () {
			Console.WriteLine ("Ads: banner " + adUnitId + " hidden");
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			Console.WriteLine ("Ads: interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded () {
			return loaded;
		}

		/// <summary>An interstitial shows once; the next one needs a new load.</summary>
		public void Show () {
			Console.WriteLine ("Ads: interstitial " + adUnitId + " shown");
			loaded = false;
		}
	}
}

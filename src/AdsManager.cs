using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The one ads object, kept across scene loads: the banner shows in the menu until a level is
/// chosen, and an interstitial is always loaded ahead of the next ShowInterstitial.
/// </summary>
public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;
	public string bannerId = "ca-app-pub-3940256099942544/6300978111";
	public string interstitialId = "ca-app-pub-3940256099942544/1033173712";
	BannerView banner;
	InterstitialAd interstitial;

	void Awake () {
		// The menu scene holds an AdsManager, so a second one wakes each time the menu loads
		// again: the kept one shows its banner there and the new one goes.
		if (Instance != null) {
			Instance.banner.Show ();
			Destroy (gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
		banner = new BannerView (bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd (new AdRequest.Builder ().Build ());
		RequestInterstitial ();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd (interstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		RequestInterstitial ();
	}

	public void HideBannner () {
		banner.Hide ();
	}
}

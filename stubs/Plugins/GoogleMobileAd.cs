// Stand-in for the mobile ads service: prints what was asked, shows nothing.
using System;
using UnityEngine;

public static class GoogleMobileAd {

	public static void Init() {
		Console.WriteLine("Ads: init");
	}

	public static void StartInterstitialAd() {
		Console.WriteLine("Ads: start interstitial");
	}
}

public class BannerAd : MonoBehaviour {

	public void ShowBanner() {
		Console.WriteLine("Ads: show banner");
	}

	public void HideBanner() {
		Console.WriteLine("Ads: hide banner");
	}

	public void LoadInterstitial() {
		Console.WriteLine("Ads: load interstitial");
	}
}

// Stand-in for the ad plug-in (GoogleMobileAd) that HTAdMob calls. There is no ad server: a banner
// loads at once, an interstitial shows once it is loaded, and each call writes what it did on
// standard output.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GADBannerSize { BANNER }

public static class GoogleMobileAd {
	static readonly List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();
	static bool interstitialLoaded;
	public static bool IsInited { get; private set; }

	public static void Init() {
		IsInited = true;
		Console.WriteLine("Ad: init");
	}

	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		Console.WriteLine("Ad: banner created " + size + " at " + anchor);
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner();
		banners.Add(banner);
		return banner;
	}

	public static void LoadInterstitialAd() {
		interstitialLoaded = true;
		Console.WriteLine("Ad: interstitial loaded");
	}

	public static void ShowInterstitialAd() {
		Console.WriteLine(interstitialLoaded ? "Ad: interstitial shown" : "Ad: no interstitial loaded");
		interstitialLoaded = false;
	}

	/// <summary>Loads an interstitial and shows it once loaded.</summary>
	public static void StartInterstitialAd() {
		Console.WriteLine("Ad: interstitial started");
		LoadInterstitialAd();
		ShowInterstitialAd();
	}

	/// <summary>For Host.Reset: no ad on screen, nothing loaded.</summary>
	internal static void Reset() {
		banners.ForEach(b => b.IsOnScreen = false);
		IsInited = interstitialLoaded = false;
	}
}

public class GoogleMobileAdBanner {
	public bool IsLoaded { get { return true; } }
	public bool IsOnScreen { get; internal set; }

	public void Show() {
		IsOnScreen = true;
		Console.WriteLine("Ad: banner shown");
	}

	public void Hide() {
		IsOnScreen = false;
		Console.WriteLine("Ad: banner hidden");
	}
}

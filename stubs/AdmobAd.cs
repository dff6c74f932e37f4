// Plain stand-in for the ad plug-in: the ad service is not rebuilt, each call prints one line.
using System;

public class AdmobAd {
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() {
		return instance;
	}

	public void ShowBannerAd() {
		Console.WriteLine("ad: banner");
	}

	public void ShowInterstitialAd() {
		Console.WriteLine("ad: interstitial");
	}
}

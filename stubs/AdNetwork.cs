// Stand-in for the ad service (AdMob banner and interstitial), which can't be had here. It shows
// nothing and logs each call; an interstitial shows only after one was preloaded, and is used up
// by showing.
using UnityEngine;

public static class AdNetwork {

	public static bool banner_Shown, interstitial_Loaded;

	public static void showAdmob () {
		banner_Shown = true;
		Debug.Log ("AdNetwork: banner shown");
	}

	public static void hideAdmob () {
		banner_Shown = false;
		Debug.Log ("AdNetwork: banner hidden");
	}

	public static void PreLoad_AdMobInterstitial () {
		interstitial_Loaded = true;
		Debug.Log ("AdNetwork: interstitial loaded");
	}

	public static void Show_AdMobInterstitial () {
		Debug.Log (interstitial_Loaded ? "AdNetwork: interstitial shown" : "AdNetwork: no interstitial loaded");
		interstitial_Loaded = false;
	}
}

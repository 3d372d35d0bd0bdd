using UnityEngine;

/// <summary>
/// The Home scene's menu. It is kept across scene loads, so the GamePlay scene shows its ads through it.
/// </summary>
public class MainMenu_ : MonoBehaviour {

	public static MainMenu_ instance;

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void loadBanner (bool show) {
		if (show)
			AdNetwork.showAdmob ();
		else
			AdNetwork.hideAdmob ();
	}

	/// <summary>
	/// Shows the interstitial on about half of the calls.
	/// </summary>
	public void loadInterAd50 () {
		if (Random.Range (0, 2) == 0)
			AdNetwork.Show_AdMobInterstitial ();
	}
}

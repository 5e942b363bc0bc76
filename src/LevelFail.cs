using UnityEngine;
using StartApp;
using admob;
using Heyzap;

public class LevelFail : MonoBehaviour {
	public GameObject levelfail;
	bool adBool;
	// Use this for initialization
	void Start () {
		adBool = true;
		Admob.Instance ().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");

		#if UNITY_ANDROID
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID_ANDROID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();

		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID_ANDROID");
		#endif

		#if UNITY_IOS
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID_IOS");
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID_IOS", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();
		#endif

		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Fail") {
			levelfail.SetActive (true);
			AudioListener.pause = true;

			Admob.Instance().removeBanner("gamePlay");

			if (adBool == true && PlayerPrefs.GetInt("ads") != 1) {
				Admob.Instance ().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0,"lvlfail2");

				#if UNITY_ANDROID
				if (HZInterstitialAd.IsAvailable ()) {
					HZInterstitialAd.Show ();
					HZInterstitialAd.Fetch ();
					adBool = false;
				} else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();
					adBool = false;
				} else {
					StartAppWrapper.showAd ();
					StartAppWrapper.loadAd ();
					adBool = false;
				}
				#endif

				#if UNITY_IOS
				if ((HZInterstitialAd.IsAvailable ())) {
					HZInterstitialAd.Show ();
					HZInterstitialAd.Fetch ();
					adBool = false;
				} 
				else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
					UnityEngine.Advertisements.Advertisement.Show ();
					adBool = false;
				}
				else {
					StartAppWrapper.showAd ();
					StartAppWrapper.loadAd ();
					adBool = false;
				}
				#endif
			}
			Time.timeScale = 0;
		}
	}
}

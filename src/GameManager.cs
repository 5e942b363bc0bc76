using UnityEngine;
using UnityEngine.UI;
using StartApp;
using admob;
using Heyzap;

public class GameManager : MonoBehaviour 
{
	public GameObject PausePanel;
	public GameObject QuitPanel;
	public GameObject Completepanel;
	public GameObject lvlfail;
	public float timeLeft;
	public Text timeText;
	public GameObject[] BodyT1;
	public Texture[] BodyColor1;
	int index;
	public static bool time;
	bool adBool;
	public static bool adMobBool;
	void Awake() 
	{
		if (Main.sound == false) {
			AudioListener.pause = true;
		} else {
			AudioListener.pause = false;
		}

	}
	void Start () 
	{
		Time.timeScale = 1;

		time = true;
		adBool = true;

		index = PlayerPrefs.GetInt ("TrainColor");
		foreach (GameObject i in BodyT1) {
			i.GetComponent<MeshRenderer>().material.mainTexture = BodyColor1 [index];
		}
		//ads
		Admob.Instance ().removeNativeBanner("LevelSelection");
		Admob.Instance ().initAdmob("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");

		#if UNITY_ANDROID
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID_ANDROID");
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID_ANDROID", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();
		#endif

		#if UNITY_IOS
		UnityEngine.Advertisements.Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID_IOS");
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID_IOS", HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();
		#endif
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

		Admob.Instance().removeBanner("lvlselect");
		Admob.Instance().removeBanner("loading");

		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0,"gamePlay");
	}

	void Update () 
	{
		if (time == true) {
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0) {
				time = false;
				Admob.Instance().removeBanner("gamePlay");

				if (adBool == true && PlayerPrefs.GetInt("ads") != 1) {
					Admob.Instance ().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0,"lvlfail2");

					#if UNITY_ANDROID
					if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
						UnityEngine.Advertisements.Advertisement.Show ();
						adBool = false;
					} 
					else if ((HZInterstitialAd.IsAvailable())) {
						HZInterstitialAd.Show();
						HZInterstitialAd.Fetch();
						adBool = false;
					}	
					else {
						StartAppWrapper.showAd ();
						StartAppWrapper.loadAd ();
						adBool = false;
					}
					#endif

					#if UNITY_IOS
					if ((HZInterstitialAd.IsAvailable())) {
						HZInterstitialAd.Show();
						HZInterstitialAd.Fetch();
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
				lvlfail.SetActive (true);

			}
			int seconds = (int)timeLeft;
			timeText.text = seconds.ToString();
		}
	}
	public void pause()
	{
		PausePanel.SetActive (true);
		AudioListener.pause = true;
		Time.timeScale = 0;

		Admob.Instance().removeBanner("gamePlay");

		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0,"pause2");
		if (adBool == true && PlayerPrefs.GetInt("ads") != 1) {
			#if UNITY_ANDROID
			if ((UnityEngine.Advertisements.Advertisement.IsReady ())) {
				UnityEngine.Advertisements.Advertisement.Show ();
				adBool = false;
			}
			else if((HZInterstitialAd.IsAvailable())) {
				HZInterstitialAd.Show();
				HZInterstitialAd.Fetch();
				adBool = false;
			}
			else {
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
	}
	public void resume()
	{
		Admob.Instance().removeBanner("pause2");
		adBool = true;

		PausePanel.SetActive (false);
		AudioListener.pause = false;
		Time.timeScale = 1;
	}
	public void restart()
	{
		Admob.Instance().removeBanner("pause2");
		Admob.Instance().removeBanner("lvlfail2");
		Admob.Instance().removeBanner("cmpltpanel2");
		Application.LoadLevel (Application.loadedLevel);
	}
	public void Nxt()
	{
		Admob.Instance().removeBanner("cmpltpanel2");
		Application.LoadLevel ("LevelSelection");
	}
	public void main()
	{
		adMobBool = true;
		Admob.Instance().removeBanner("pause2");
		Admob.Instance().removeBanner("cmpltpanel2");
		Admob.Instance().removeBanner("lvlfail2");
		Application.LoadLevel ("MainNew");
	}
}

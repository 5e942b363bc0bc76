/*
 * Runs the main menu: Awake applies the static sound flag to AudioListener.pause, Start sets up
 * the sound buttons and initializes both ad libraries, and Update runs a five-second loading
 * phase. During that phase the loading panel shows with a medium-rectangle banner tagged "main3".
 * An interstitial appears if GameManager.adMobBool is set, the "ads" preference is not 1 and one
 * is ready, after which adMobBool is cleared. When the timer runs out, "main3" is removed, "main1"
 * is shown once and the panel is hidden. Settings, play and back remove "main1" before changing
 * panels or scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using StartApp;
using UnityEngine.Advertisements;
using admob;



public class Main : MonoBehaviour {

	public GameObject SettingPanel;
	public GameObject mainpanel;
	public GameObject LoadingPanel;
	public GameObject backbtn;
	public static bool buttonSelected;
	public static bool steeringSelected;
	public static bool tilrSelected;
	public Button On;
	public Button Off;
	float timer;
	bool once;
	bool once1;
	bool adBool;
	/// <summary>
	/// Static, so the mute choice survives scene reloads; Awake reads it each time the menu loads
	/// and copies it into AudioListener.pause.
	/// </summary>
	public static bool sound = true;
	void Awake(){
		if (!sound) {
			AudioListener.pause = true;
		} else {
			AudioListener.pause = false;
		}
	}
	void Start () {
		once = true;
		once1 = true;
		adBool = true;
		Time.timeScale = 1.0f;
		timer = 5;
		if (AudioListener.pause == true) {
			// Disables the button for the current state so only the opposite choice can be
			// pressed; on() and off() keep this pairing.
			Off.interactable = false;
		} else {
			On.interactable = false;
		}
		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();
		StartAppWrapper.showSplash ();

		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance ().loadInterstitial ();
	}

	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer > 0) {
			if (once == true) {
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "main3");

				once = false;
			}
			if (GameManager.adMobBool == true && PlayerPrefs.GetInt ("ads") != 1 && Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance ().showInterstitial ();
				GameManager.adMobBool = false;
			}
			LoadingPanel.SetActive (true);
		}
		if (timer <= 0) {
			if (once1 == true) {
				Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "main1");
				once1 = false;
			}
			Admob.Instance().removeBanner("main3");
			LoadingPanel.SetActive (false);
		}
	}


	public void Setting()
	{
		Admob.Instance().removeBanner("main1");
		SettingPanel.SetActive (true);
	}

	public void play() 
	{
		Admob.Instance().removeBanner("main1");
		Application.LoadLevel ("TrainSelection");
	}
	public void back()
	{
		Admob.Instance().removeBanner("main1");
		SettingPanel.SetActive (false);
	}

	public void on()
	{

		sound = true;
		AudioListener.pause = false;
		On.interactable = false;
		Off.interactable = true;

	}

	public void off()
	{
		sound = false;
		AudioListener.pause = true;
		Off.interactable = false;
		On.interactable = true;
	}
	public void  RateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.train.driving");
	}

	public void Privacypolicy()
	{
		Application.OpenURL("https://studio.example/p/privacy-policy.html");
	}

	public void MoreGames()
	{
		Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
	}
}

using UnityEngine;
using UnityEngine.UI;
using StartApp;
using admob;
using Heyzap;

public class LvlComplete : MonoBehaviour {
	public GameObject lvlcomplete;
	public GameObject train1;
	public GameObject train2;
	public GameObject btncam;
	public GameObject btncam1;
	public GameObject panel;
	bool completed;
	bool adBool;
	public static bool com;
	public Text cash;
	// Use this for initialization
	void Start () {
		completed = false;

		adBool = true;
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

	}
	
	// Update is called once per frame
	void Update () {
		int chk = PlayerPrefs.GetInt ("abc");
		PlayerPrefs.SetInt ("score", chk);
		cash.text=chk.ToString();
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "cmplt" && completed == false) {
			UnlockNextLevel ();
			btncam.SetActive (false);
			panel.SetActive (false);
			btncam1.SetActive (true);
			print ("trig");
			completed = true;
			train1.SetActive (false);
			train2.SetActive (true);
			Invoke ("cmpltchk",9);
			int score = PlayerPrefs.GetInt ("abc");
			int cash = score + 500;
			PlayerPrefs.SetInt ("abc", cash);
			int win = PlayerPrefs.GetInt ("abc");
			this.cash.text=win.ToString();

		}
	}
	void UnlockNextLevel()
	{
		if (Application.loadedLevelName == "Scene1") {
			PlayerPrefs.SetInt ("lvl2", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL1_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}
				
			});
		}
		if (Application.loadedLevelName == "Scene2") {
			PlayerPrefs.SetInt ("lvl3", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL2_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene3") {
			PlayerPrefs.SetInt ("lvl4", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL3_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene4") {
			PlayerPrefs.SetInt ("lvl5", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL4_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene5") {
			PlayerPrefs.SetInt ("lvl6", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL5_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene6") {
			PlayerPrefs.SetInt ("lvl7", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL6_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene7") {
			PlayerPrefs.SetInt ("lvl8", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL7_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene8") {
			PlayerPrefs.SetInt ("lvl9", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL8_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}

			});
		}
		if (Application.loadedLevelName == "Scene9") {
			PlayerPrefs.SetInt ("lvl10", 1);
			Social.ReportProgress("ACHIEVEMENT_LEVEL9_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}
			});
		}
		if (Application.loadedLevelName == "Scene10") {
			Social.ReportProgress("ACHIEVEMENT_LEVEL10_ID",100, (bool success)=>{
				if (success){
					Debug.Log("1st achievement Success");
				}
				else{
					Debug.Log("1st achievement Failed");
				}
			});
		}
	}
	void cmpltchk()
	{
		completed = true;
		lvlcomplete.SetActive (true);

		Admob.Instance().removeBanner("gamePlay");

		if (adBool == true && PlayerPrefs.GetInt("ads") != 1) {
			Admob.Instance ().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0,"cmpltpanel2");
			#if UNITY_ANDROID
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
				adBool = false;
			} else if (HZInterstitialAd.IsAvailable ()) {
				HZInterstitialAd.Show ();
				HZInterstitialAd.Fetch ();
				adBool = false;
			} else {
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				adBool = false;
			}
			#endif

			#if UNITY_IOS
			if (HZInterstitialAd.IsAvailable ()) {
				HZInterstitialAd.Show ();
				HZInterstitialAd.Fetch ();
				adBool = false;
			}
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
				adBool = false;
			} else {
				StartAppWrapper.showAd ();
				StartAppWrapper.loadAd ();
				adBool = false;
			}
			#endif
		}
		AudioListener.pause = true;
		Time.timeScale = 0;
	}
	public void postScore(int score){
		if (Social.localUser.authenticated) {  
			Social.ReportScore (score, "LEADERBOARD_ID", (bool success) => { 
				if (success) {
					Debug.Log ("Score post Success");
				} else {
					Debug.Log ("Score post Failed");
				}
			});

		}
	}  
}

/*
 * Drives the level-selection screen: each frame it hides the lock of every level from 2 to 10
 * whose saved flag is 1, and Levels shows a loading panel and ads, then loads the chosen scene
 * after five seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using admob;
using StartApp;
using Heyzap;


public class LevelSelection : MonoBehaviour 
{
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject lock7;
	public GameObject lock8;
	public GameObject lock9;
	public GameObject lock10;
	public GameObject loadingPanel;
	bool adBool;
	void Awake() 
	{
		// Applies the global sound setting to this scene's audio.
		if (Main.sound == false) {
			AudioListener.pause = true;
		} else {
			AudioListener.pause = false;
		}

	}
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;

		adBool = true;
		Admob.Instance ().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		// The banner is tagged lvlselect, and Levels and Back remove it by that tag before
		// leaving.
		Admob.Instance().showBannerRelative(AdSize.IABBanner, AdPosition.TOP_RIGHT, 0,"lvlselect");

		// Preloaded so Levels can show it when it is ready.
		Admob.Instance().loadInterstitial();
	}
	
	// Update is called once per frame
	void Update () 
	{
		print(PlayerPrefs.GetInt("lvl1"));
		// A missing key reads as 0, so levels never unlocked stay locked; LvlComplete stores 1 for
		// the next level when a scene is finished.
		if (PlayerPrefs.GetInt ("lvl2") == 1) {
			lock2.SetActive (false);
		} else {
			lock2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl3") == 1) {
			lock3.SetActive (false);
		} else {
			lock3.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl4") == 1) {
			lock4.SetActive (false);
		} else {
			lock4.SetActive (true);
		}
		print(PlayerPrefs.GetInt("lvl5"));

		if (PlayerPrefs.GetInt ("lvl5") == 1) {
			lock5.SetActive (false);
		} else {
			lock5.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl6") == 1) {
			lock6.SetActive (false);
		} else {
			lock6.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl7") == 1) {
			lock7.SetActive (false);
		} else {
			lock7.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl8") == 1) {
			lock8.SetActive (false);
		} else {
			lock8.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl9") == 1) {
			lock9.SetActive (false);
		} else {
			lock9.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lvl10") == 1) {
			lock10.SetActive (false);
		} else {
			lock10.SetActive (true);
		}
		
	}
	public void Levels(string name)
	{
		loadingPanel.SetActive (true);

		// Skipped when the ads pref is 1; adBool only turns false once an interstitial is shown,
		// so an unready one leaves later calls free to try again.
		if (adBool == true && PlayerPrefs.GetInt("ads") != 1) {
			Admob.Instance ().showBannerRelative(AdSize.MediumRectangle,AdPosition.TOP_CENTER,0,"loading");
			if (Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance ().showInterstitial ();
				adBool = false;
			}
		}

		Admob.Instance().removeBanner("lvlselect");
		StartCoroutine (Load(name));
	}
	IEnumerator Load(string sceneName)
	{
		// Waits five seconds of scaled time, which Start set to 1, before the loading banner is
		// removed and the scene loads.
		yield return new WaitForSeconds (5);
		Admob.Instance().removeBanner("loading");
		Application.LoadLevel (sceneName);
		yield return null;
	}
	public void Back()
	{
		Admob.Instance().removeBanner("lvlselect");
		Application.LoadLevel ("MainNew");
	}
}

/*
 * Runs the train colour shop. index picks a texture from TrainColor, and Update reapplies it to
 * Body1 every frame. Update then shows either the select button or the lock, buy button and price,
 * based on the ownership flags "Train1" to "Train3". The coin total is stored under "abc". Buy
 * deducts the price and sets the flag when the total covers it. Select saves index under
 * "TrainColor" and loads the level selection scene. Index 0 is always selectable; only indices 1
 * to 3 carry prices.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;

public class TrainSelection : MonoBehaviour {

	public GameObject Body1;
	public GameObject selectButton;
	public GameObject buyButton;
	public GameObject Locker;
	public Texture[] TrainColor;
	public Text LockerAmount;
	public Text TotalAmount;


	private int index;
	private int total;

	// Use this for initialization
	void Start () {
		index = 0;
		total = 0;
		Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.BOTTOM_RIGHT, 0, "TrainlT");
	}
	
	// Update is called once per frame
	void Update () {
		// Re-reading the stored total every frame keeps the display and Buy's check in step with
		// purchases.
		total = PlayerPrefs.GetInt ("abc");
		TotalAmount.text = total.ToString ();

		Body1.GetComponent<MeshRenderer> ().material.mainTexture = TrainColor [index];

		// For any index at most one check below matches, so the panel is set once per frame; an
		// index above 3 matches none and keeps the previous state.
		if (index == 0) {
			selectButton.SetActive (true);
			Locker.SetActive (false);
			buyButton.SetActive (false);
			LockerAmount.text = string.Empty;
		}
		if (index == 1 && PlayerPrefs.GetInt ("Train1") != 1) {
			selectButton.SetActive (false);
			buyButton.SetActive (true);
			Locker.SetActive (true);
			LockerAmount.text = "5000";

		}
		if (index == 2 && PlayerPrefs.GetInt ("Train2") != 1) {
			selectButton.SetActive (false);
			buyButton.SetActive (true);
			Locker.SetActive (true);
			LockerAmount.text = "7500";


		}
		if (index == 3 && PlayerPrefs.GetInt ("Train3") != 1) {
			selectButton.SetActive (false);
			Locker.SetActive (true);
			buyButton.SetActive (true);
			LockerAmount.text = "10000";

		}
		if (index == 1 && PlayerPrefs.GetInt ("Train1") == 1) {
			selectButton.SetActive (true);
			Locker.SetActive (false);
			buyButton.SetActive (false);
			LockerAmount.text = string.Empty;
		}
		if (index == 2 && PlayerPrefs.GetInt ("Train2") == 1) {
			selectButton.SetActive (true);
			Locker.SetActive (false);
			buyButton.SetActive (false);
			LockerAmount.text = string.Empty;
		}
		if (index == 3 && PlayerPrefs.GetInt ("Train3") == 1) {
			selectButton.SetActive (true);
			Locker.SetActive (false);
			buyButton.SetActive (false);
			LockerAmount.text = string.Empty;
		}
	}

	public void NextTruckcolor()
	{

		// Wraps forward: with four textures, index 3 goes to 0; PreviousTruckcolor wraps 0 back to
		// 3.
		if (index >= TrainColor.Length - 1) {
			index = 0;
		} else {
			index = index + 1;
		}

	}

	public void PreviousTruckcolor()
	{

		if (index <= 0) {
			index = TrainColor.Length - 1;

		} else {

			index = index - 1;
		}
	}

	public void Select()
	{
		Admob.Instance().removeBanner("TrainlT");
		PlayerPrefs.SetInt ("TrainColor", index);
		Application.LoadLevel ("LevelSelection");
	}

	public void Buy()
	{
		// Example: with a total of 6000 on index 1, the total becomes 1000 and Train1 is saved as
		// owned; with 4000 nothing changes.
		if (index == 1) {
			if (total >= 5000) {
				total = total - 5000;
				PlayerPrefs.SetInt ("abc", total);
				PlayerPrefs.SetInt ("Train1", 1);
			}
				
		}
		if (index == 2) {
			if (total >= 7500) {
				total = total - 7500;
				PlayerPrefs.SetInt ("abc", total);
				PlayerPrefs.SetInt ("Train2", 1);
			}

		}
		if (index == 3) {
			if (total >= 10000) {
				total = total - 10000;
				PlayerPrefs.SetInt ("abc", total);
				PlayerPrefs.SetInt ("Train3", 1);
			}

		}
	}

	public void Back()
	{
		Admob.Instance().removeBanner("TrainlT");
		Application.LoadLevel ("MainNew");
	}
}

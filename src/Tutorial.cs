/*
 * Steps through tutorial pages and shows the main panel only while the "FirstTime" preference is
 * 0, which includes when it was never saved. func11 hides every page and shows the next, stopping
 * at the last. cont destroys the panel after one second and records that it was seen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {


	public GameObject[] tutorial;
	public GameObject MainPanel;
	int index;
	bool chk = false;

	// Use this for initialization
	void Start () {
		chk = false;
		index = 0;
		tutorial [index].SetActive (true);
		if (PlayerPrefs.GetInt ("FirstTime") == 0) {
			MainPanel.SetActive (true);
		} else {
			MainPanel.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void func11(){
		if (index < tutorial.Length - 1) {
			index = index + 1;
			foreach (GameObject obj in tutorial) {
				obj.SetActive (false);
			}
			tutorial [index].SetActive (true);
		}
	}
	public void cont(){

		Destroy (MainPanel, 1f);
		PlayerPrefs.SetInt ("FirstTime", 1);
	}
}

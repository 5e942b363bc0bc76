/*
 * Empties this Image's fill over five seconds while counting Timef down alongside it and showing
 * that value rounded with a percent sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillCircle : MonoBehaviour {
	Image fillimage;
	float Timefill = 5;
	float Timechk;
	public float Timef;
	public Text timetxt;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		fillimage = GetComponent<Image> ();
		Timechk = Timefill;
	}
	
	// Update is called once per frame
	void Update () {
		if (Timechk > 0) {
			Timechk = Timechk - Time.deltaTime;
			Timef = Timef - Time.deltaTime;
			// Two seconds in, the fill is 3 / 5 = 0.6.
			fillimage.fillAmount = Timechk / Timefill;
			timetxt.text = Timef.ToString ("0")+"%";
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empties the attached image over 3 seconds; after 1.5 seconds the fill is 0.5.
/// </summary>
public class FillF : MonoBehaviour {
	Image fillimage;
	float Timefill = 3;
	float Timechk;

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
			fillimage.fillAmount = Timechk / Timefill;
		}
	}
}

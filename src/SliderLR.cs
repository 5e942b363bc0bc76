/*
 * Turns a slider into a steering signal. Start centers it at half of maxValue, and Update sets the
 * static left and Right flags by comparing the value with that center. OnEndDrag1 snaps it back
 * and clears both flags; a value exactly at center changes neither flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderLR : MonoBehaviour {


	public Slider slid;
	bool Drag;
	float maxVal;
	float MidVal;
	float TempVal;
	Slider me;
	public static bool left;
	public static bool Right;
	// Use this for initialization
	void Start () {
		left = false;
		Right = false;
		maxVal= slid.GetComponent<Slider>().maxValue ;
		MidVal = maxVal / 2;
		slid.GetComponent<Slider>().value = MidVal ;
	}

	// Update is called once per frame
	void Update () {
		Leftright ();
	}

	void Awake(){
		me = gameObject.GetComponent<Slider> ();

	}
	public void OnEndDrag1(){
		me.value = MidVal;
		left = false;
		Right = false;
	}

	public void Leftright(){
		TempVal = slid.GetComponent<Slider>().value;
		if (TempVal > MidVal) {
			left = false;
			Right = true;
		} else if (TempVal < MidVal) {
			left = true;
			Right = false;
		}

	}
}

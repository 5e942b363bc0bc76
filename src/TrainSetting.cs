/*
 * Reacts to trigger zones on the train. "ChMove" sets the static moveT flag, swaps Train1 for
 * Train2 and switches from cam1 to cam2. "ChMove1" only sets moveT1. "image1" shows imag for 1.5
 * seconds through image1(). Start clears both flags and makes cam1 active.
 */
using UnityEngine;
using UnityEngine.UI;
using ZenFulcrum.Track;

public class TrainSetting : MonoBehaviour {

	public GameObject imag;
	public GameObject Train1;
	public GameObject Train2;
	public GameObject[] character;
	public Animator[] a;
	public static bool moveT;
	public GameObject[] character1;
	public Animator[] a1;
	public static bool moveT1;
	public Camera cam1;
	public Camera cam2;

	// Use this for initialization
	void Start () {

		cam1.enabled = true;
		cam2.enabled = false;
		moveT = false;
		moveT1 = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "ChMove") {
			moveT = true;
			Train1.SetActive (false);
			Train2.SetActive (true);
			cam1.enabled = false;
			cam2.enabled = true;

		}
		if (col.tag == "ChMove1") {

			moveT1 = true;

		}
		if (col.tag == "image1") {
			imag.SetActive (true);
			Invoke ("image1", 1.5f);
		}
	}
	void image1(){
		imag.SetActive (false);
	}
}

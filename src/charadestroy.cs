/*
 * Removes a boarded passenger group when a trigger is entered: "dest" runs destMan after 0.1
 * seconds and "dest1" runs destMan1 after one second. Each handler hides its characters, plays
 * "barear" on its barrier, hides its plan object and sets GameManager.time to true.
 */
using UnityEngine;
using UnityEngine.UI;

public class charadestroy : MonoBehaviour {


	public GameObject barear;
	public GameObject plan;
	public GameObject barear1;
	public GameObject plan1;
	public GameObject[] character;
	public GameObject[] character1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "dest") {
			Invoke ("destMan", 0.1f);
		}
		if (col.tag == "dest1") {
			Invoke ("destMan1", 1f);
		}
	}
	void destMan(){
		foreach (GameObject b in character) {
			b.SetActive (false);
		}
		barear.GetComponent<Animation> ().Play ("barear");
		plan.SetActive (false);
		GameManager.time = true;
	}
	void destMan1(){
		foreach (GameObject b1 in character1) {
			b1.SetActive (false);
		}
		barear1.GetComponent<Animation> ().Play ("barear");
		plan1.SetActive (false);
		GameManager.time = true;
	}

}

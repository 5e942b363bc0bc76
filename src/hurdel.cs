/*
 * Spawns oncoming trains. Entering a trigger tagged "abc" to "abc3" enables the matching object
 * group and schedules Dest for fifteen seconds later. count rises on every trigger, and Dest
 * destroys the group matching count, so groups line up only when triggers are hit in order.
 */
using UnityEngine;

public class hurdel : MonoBehaviour {
	public int count;
	public GameObject[] RedTrain;
	public GameObject[] RedTrain2;
	public GameObject[] RedTrain3;
	public GameObject[] RedTrain4;
	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "abc") {
			count++;
			foreach (GameObject b in RedTrain) {
				b.SetActive (true);
			}
			Invoke ("Dest", 15f);
		} else if (col.tag == "abc1") {
			Debug.Log ("2train");
			count++;
			foreach (GameObject obj1 in RedTrain2) {
				obj1.SetActive (true);
			}
			Invoke ("Dest", 15f);
		} else if (col.tag == "abc2") {
			count++;
			foreach (GameObject obj2 in RedTrain3) {
				obj2.SetActive (true);
			}
			Invoke ("Dest", 15f);
		} else if (col.tag == "abc3") {
			count++;
			foreach (GameObject obj3 in RedTrain4) {
				obj3.SetActive (true);
			}
			Invoke ("Dest", 15f);
		}
	}

	void Dest(){
		// count is read when Dest runs, not when it was scheduled; after two triggers within 15
		// seconds, both calls see 2.
		if (count == 1) {
			foreach (GameObject be in RedTrain) {
				Destroy (be);
			}
		} else if (count == 2) {
			foreach (GameObject obje1 in RedTrain2) {
				Destroy (obje1);
			}
		} else if (count == 3) {
			foreach (GameObject obje2 in RedTrain3) {
				Destroy (obje2);
			}
		} else if (count == 4) {
			foreach (GameObject obje3 in RedTrain4) {
				Destroy (obje3);
			}
		}
	}
}

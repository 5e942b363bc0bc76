using UnityEngine;

public class rain : MonoBehaviour {
	public GameObject rainchk;
	// Use this for initialization
	void Start () {
		rainchk.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col){
		// Rain appears only when a collider tagged tar enters.
		if (col.tag == "tar") {
			rainchk.SetActive (true);
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

public class destroy : MonoBehaviour {

	public GameObject P1;
	public GameObject P2;
	public GameObject RedL;
	public GameObject GreenL;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider triggers this, with no tag check.
	/// </summary>
	void OnTriggerEnter(){
		Debug.Log (5555);
		Destroy (P1);
		Destroy (P2);
		RedL.SetActive (false);
		GreenL.SetActive (true);
	}
}

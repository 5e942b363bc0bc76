/*
 * Turns a red spotlight on when a cube1 to cube4 collider enters, then swaps it to green after 5
 * seconds and destroys the green light after 10 seconds; count records how many cube triggers have
 * occurred and picks which pair the delayed calls act on.
 */
using UnityEngine;

public class LightTrigger : MonoBehaviour {
	public GameObject SpotLightR;
	public GameObject SpotLightG;
	public GameObject SpotLightR2;
	public GameObject SpotLightG2;
	public GameObject SpotLightR3;
	public GameObject SpotLightG3;
	public GameObject SpotLightR4;
	public GameObject SpotLightG4;
	public int count;
	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "cube1") {
			// Each matching trigger raises count by one, whichever cube tag it was.
			count = count + 1;
			SpotLightR.SetActive (true);
			SpotLightG.SetActive (false);
			// This class has no Dest method.
			Invoke ("Dest", 15);
			Invoke ("light", 5);
			Invoke ("DestLight",10);

		}
		else if (col.tag == "cube2") {
			count = count + 1;
			SpotLightR2.SetActive (true);
			SpotLightG2.SetActive (false);
			Invoke ("Dest", 15);
			Invoke ("light", 5);
			Invoke ("DestLight",10);
		}

		else if (col.tag == "cube3") {
			count = count + 1;
			SpotLightR3.SetActive (true);
			SpotLightG3.SetActive (false);
			Invoke ("Dest", 15);
			Invoke ("light", 5);
			Invoke ("DestLight",10);

		}
		else if (col.tag == "cube4") {
			count = count + 1;
			SpotLightR4.SetActive (true);
			SpotLightG4.SetActive (false);
			Invoke ("Dest", 15);
			Invoke ("light", 5);
			Invoke ("DestLight",10);
		}
	}
	void light()
	{
		// Reads count when it runs, not when it was scheduled: if cube1 and then cube2 enter
		// within 5 seconds, both calls see 2 and act on pair 2.
		if (count == 1) {
			SpotLightR.SetActive (false);
			SpotLightG.SetActive (true);
		} else if (count == 2) {
			SpotLightR2.SetActive (false);
			SpotLightG2.SetActive (true);
		} else if (count == 3) {
			SpotLightR3.SetActive (false);
			SpotLightG3.SetActive (true);
		} else if (count == 4) {
			SpotLightR4.SetActive (false);
			SpotLightG4.SetActive (true);
		}
	}
	void DestLight()
	{
		if (count == 1) {
			// Same rule here: count 1 destroys the first green light, and counts above 4 match no
			// branch.
			Destroy (SpotLightG);
		} else if (count == 2) {
			Destroy (SpotLightG2);
		} else if (count == 3) {
			Destroy (SpotLightG3);
		} else if (count == 4) {
			Destroy (SpotLightG4);
		}
	}
}

/*
 * Marks a route switch. Once an object tagged "tar" enters, each frame checks whether SliderLR
 * points away from the default side and, if so, sets the shared shouldChanged flag. It also
 * schedules path() to hand countPathChange to nav and then schedules its own destruction.
 */
using UnityEngine;

public class PathChange : MonoBehaviour {


	public bool IsByDefaultLeft;
	public static bool shouldChanged;
	public int countPathChange;
	bool check;
	// Use this for initialization
	void Start () {
		check = false;
		shouldChanged = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check == true) {
			Movement ();
		}

	}

	public  void Movement(){
		if (IsByDefaultLeft) {
			if (SliderLR.Right) {
				shouldChanged = true;
			}
		} else {
			if (SliderLR.left) {
				shouldChanged = true;
			}
		}
		Invoke ("path", 1f);
		Invoke ("dest", 6f);
	}


	public void OnTriggerEnter(Collider col){
		if (col.tag == "tar") {
			check = true;

		}
	}

	public void path(){
		nav.once = false;
		nav.changeNum = countPathChange;
	}
	public void dest(){
		Destroy (this.gameObject);
	}
}

/*
 * Runs a timed sequence when a tar-tagged collider is entered: the countdown pauses, the trains
 * and camera buttons swap, fuel imagery shows and hides, and at 11.5 seconds the timer resumes and
 * the end cube takes over.
 */
using UnityEngine;
using StartApp;
using admob;

public class ImageAndTrain : MonoBehaviour {
	public GameObject imageA;
	public GameObject Train1;
	public GameObject Train2;
	public GameObject cam;
	public GameObject barear;
	public GameObject plan;
	public GameObject cubestart;
	public GameObject cubeEnd;
	public GameObject imagefuel;
	public GameObject BtnCam1;
	public GameObject BtnCam2;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "tar") {
			GameManager.time = false;
			imageA.SetActive (true);
			BtnCam1.SetActive (false);
			BtnCam2.SetActive (true);
			// Delays count from the trigger: the image goes off at 3s, the trains swap at 5s, the
			// fuel image shows from 8s to 11s, and the buttons come back at 11.4s, just before
			// destMan at 11.5s.
			Invoke ("im", 3);
			Invoke ("Trainchk", 5);
			Invoke ("destMan", 11.5f);
			Invoke ("fuelimage",8);
			Invoke ("fuelfalse",11);
			Invoke ("btnchange",11.4f);
		}
	}
	void Trainchk(){
		GameManager.time = false;
		Train1.SetActive (false);
		cam.GetComponent<Animation> ().Play ("Traincam");
		// Stops the camera animation 9 seconds after the trigger.
		Invoke ("stopAnim",4);
		Train2.SetActive (true);
	}
	void im(){
		imageA.SetActive (false);
	}
	void destMan(){
		GameManager.time = true;
		barear.GetComponent<Animation> ().Play ("barear");
		plan.SetActive (false);
		Destroy (cubestart);
		cubeEnd.SetActive (true);
	}
	void stopAnim(){
		cam.GetComponent<Animation> ().Stop ("Traincam");
	}
	void fuelimage(){
		imagefuel.SetActive (true);
	}
	void fuelfalse(){
		imagefuel.SetActive (false);
	}
	void btnchange(){
		BtnCam1.SetActive (true);
		BtnCam2.SetActive (false);
	}
}

/*
 * While enabled, holds the train still by zeroing the slider and nav's static agent speed every
 * frame. Its Invoke calls repeat each frame, so from six seconds on Train1 shows and Train2 hides.
 * The fuel image follows two seconds later, and the barrier animation plays from eight seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class passenger : MonoBehaviour {

	public Slider slid;
	float slidVal=0;

	public GameObject Train1;
	public GameObject Train2;
	public GameObject barear;
	public GameObject plan;
	public GameObject Imagefuel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		slid.GetComponent<Slider>().value = 0;
		slidVal=slid.GetComponent<Slider>().value;
		slidVal = 0f;
		nav.agent.speed = slidVal;
		Invoke ("Trainchk", 6f);
		Invoke ("destMan", 8f);

	}

	void Trainchk(){
		Train1.SetActive (true);
		Invoke ("fuel", 2f);
		Train2.SetActive (false);
	}
	void destMan(){
		barear.GetComponent<Animation> ().Play ("barear");
		plan.SetActive (false);
	}
	void fuel(){
		Imagefuel.SetActive (true);
	}

}

/*
 * Drives the player train along waypoints. The speed slider sets agent speed, and Update moves
 * toward MainTarget[index], advancing near each point. direction() swaps routes when PathChange
 * raises shouldChanged, using the changeNum that PathChange.path writes; once blocks further
 * swaps. cameraChange switches to cam1 three seconds after start. agent is static so passenger can
 * halt the train.
 */
using UnityEngine;
using UnityEngine.UI;

public class nav : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	public GameObject target;
	public GameObject RedTrain;
	public GameObject SpotLightR;
	public GameObject SpotLightG;
	public GameObject LightCh;
	public GameObject BtnBreak;
	public GameObject DestPart;
	public GameObject DestPart2;
	public GameObject BtnCam1;
	public GameObject Btncam2;
	public AudioSource Trainsound;
	public static NavMeshAgent agent;
	public float speed;
	public Slider slid;
	float slidVal=0;
	public GameObject[] targetnew;
	public GameObject[] targetnew2;
	public GameObject[] targetnew3;
	public GameObject[] targetnew4;

	public static bool once;
	public GameObject[] MainTarget;
	public static int changeNum;
	public static bool addnum;
	bool move;
	int index;
	public static bool speedControl;

	void Start(){
		speedControl = false;
		cam1.enabled = false;
		cam2.enabled = true;
		BtnCam1.SetActive (false);
		Btncam2.SetActive (true);
		AudioSource sound = GetComponent<AudioSource> ();
		move = false;
		addnum = false;
		changeNum = 0;
		once = false;
		index = 0;
		agent = GetComponent<NavMeshAgent> ();
		MainTarget = targetnew;
		sound.Play ();
		Invoke ("cameraChange", 3);
	}
	// Update is called once per frame
	void Update () {
		direction ();
		slidVal=slid.GetComponent<Slider>().value;
		// Once the slider has gone above zero, move stays true until TrainBreak and slow values
		// are raised to 2. Example: slider 1.5 gives speed 2.
		if (slidVal > 0) {
			move = true;
		}

		if (move == false) {
			agent.speed = slidVal;
		} else if (slidVal > 2f) {
			agent.speed = slidVal;
		} else {
			agent.speed = 2f;
		}

		agent.SetDestination (MainTarget[index].transform.position);
		// The position is also pushed straight toward the waypoint at speed units per second,
		// alongside the agent's own steering.
		agent.transform.position = Vector3.MoveTowards (agent.transform.position, MainTarget[index].transform.position, speed * Time.deltaTime);
		float dist = Vector3.Distance (agent.transform.position, MainTarget [index].transform.position);
		// Advances to the next waypoint once the current one is within 3.1 units, and stops at
		// the last one.
		if (dist <= 3.1f && index < MainTarget.Length-1) {
			index = index + 1;
		}
	
	}
	public void direction(){
		// Restarts the chosen route at its first waypoint; a changeNum of 0 or above 3 resets
		// index but keeps the current route.
		if (once == false && PathChange.shouldChanged == true) {
			index = 0;
			if (changeNum == 1) {
				MainTarget = targetnew2;
				Invoke ("resetpath", 1f);
			} else if (changeNum == 2) {
				MainTarget = targetnew3;
				Invoke ("resetpath", 1f);
			} else if (changeNum == 3) {
				Invoke ("resetpath", 1f);
				MainTarget = targetnew4;
			
			}
		}
	}
	public void resetpath(){
		PathChange.shouldChanged = false;
		once = true;
	}

	public void TrainSpeed(){
		speed = slidVal;

	}
	public void TrainBreak(){
		slid.GetComponent<Slider>().value = 0;
		slidVal=slid.GetComponent<Slider>().value;
		agent.speed = 0;
		move = false;
	}

	public void cameraChange(){
			cam1.enabled = true;
			cam2.enabled = false;
			BtnCam1.SetActive (true);
			Btncam2.SetActive (false);
		 DestPart.SetActive (false);
		 DestPart2.SetActive (false);
	}
		}

/*
 * Moves two passenger groups toward Traincube. Entering a "ChMove" or "ChMove1" trigger starts the
 * matching group walking at one unit per second toward the cube, facing it. Half a second later
 * that group's animators switch from "Idel" to "Walk". Both walk handlers clear GameManager.time,
 * which charadestroy sets back to true when it removes the passengers.
 */
using UnityEngine;
using UnityEngine.UI;

public class charaMoveTrain : MonoBehaviour {

	public GameObject Traincube;
	public GameObject imag;
	public GameObject[] character;
	public Animator[] a;
	bool move;
	public GameObject[] character1;
	public Animator[] a1;
	bool move1;

	// Use this for initialization
	void Start () {
		move = false;
		move1 = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (move == true) {
			foreach (GameObject b in character) {
				b.transform.LookAt (Traincube.transform);
				b.transform.position = Vector3.MoveTowards (b.transform.position, Traincube.transform.position, 1 * Time.deltaTime);
			}
		}
		if (move1 == true) {
			foreach (GameObject b1 in character1) {
				b1.transform.LookAt (Traincube.transform);
				b1.transform.position = Vector3.MoveTowards (b1.transform.position, Traincube.transform.position, 1 * Time.deltaTime);
			}
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "ChMove") {
			move = true;
			Invoke ("Charawalk", 0.5f);
		}
		if (col.tag == "ChMove1") {
			move1 = true;
			Invoke ("Charawalk1", 0.5f);
		}
	}
	void Charawalk(){
		foreach (Animator an in a) {
			GameManager.time = false;

			an.SetBool ("Idel", false);
			an.SetBool ("Walk", true);
		}
	}
	void Charawalk1(){
		foreach (Animator an in a1) {
			GameManager.time = false;
			an.SetBool ("Idel", false);
			an.SetBool ("Walk", true);
		}
	}
}

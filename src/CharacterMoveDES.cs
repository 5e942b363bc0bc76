/*
 * After a ChMove trigger, walks each character toward cubeT every frame and switches their
 * animators to walking.
 */
using UnityEngine;

public class CharacterMoveDES : MonoBehaviour {
	public GameObject[] character;
	public GameObject cubeT;
	public Animator[] a;
	bool move;

	// Use this for initialization
	void Start () {
		move = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (move == true) {
			foreach (GameObject i in character) {
				i.transform.LookAt (cubeT.transform);
				// Steps 1 unit per second and stops at the target.
				i.transform.position = Vector3.MoveTowards(i.transform.position,cubeT.transform.position,1f*Time.deltaTime);
			}
		
		}


	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "ChMove") {
			move = true;
			Invoke ("CharaAnim", 0.1f);
		}
	}
	void CharaAnim()
	{
		foreach (Animator i in a) {
			// Halts GameManager's countdown, which only ticks while this is true.
			GameManager.time = false;
			i.SetBool ("Idel", false);
			i.SetBool ("Walk", true);
		}
	}
	}

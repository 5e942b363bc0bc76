/*
 * Moves Cube through the Target waypoints at 9 units per second, facing each one in turn and
 * stopping at the last. Start fills the first two slots by object name, so Target needs at least
 * two entries.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	public GameObject Cube;
	public Transform[] Target;

	public static int index;
	// Use this for initialization
	void Start () {
		index = 0;
		Target [0] = GameObject.Find ("Cubechk").transform;
		Target [1] = GameObject.Find ("Cube (5)").transform;

	}
	
	// Update is called once per frame
	void Update () {

		Cube.transform.LookAt (Target[index]);
		Cube.transform.position = Vector3.MoveTowards (Cube.transform.position, Target [index].position, 9 * Time.deltaTime);
		// Exact equality works because MoveTowards lands exactly on the point once the remaining
		// distance fits in one step.
		if (Cube.transform.position == Target [index].position && index < Target.Length - 1) {
			index = index + 1;
		}
	}
}

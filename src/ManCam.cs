/*
 * Makes this object's NavMeshAgent chase target, re-sending the target's current position as its
 * destination every frame.
 */
using UnityEngine;

public class ManCam : MonoBehaviour {
	public GameObject target;
	NavMeshAgent agent;
	void Start(){
		agent = GetComponent<NavMeshAgent> ();
	}
	void Update(){
		agent.SetDestination (target.transform.position);
	}
}

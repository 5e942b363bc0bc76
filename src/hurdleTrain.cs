/*
 * Chases target with the NavMeshAgent and destroys itself ten seconds after its first frame.
 */
using UnityEngine;

public class hurdleTrain : MonoBehaviour {
	public GameObject target;
	NavMeshAgent agent;
	void Start(){
		agent = GetComponent<NavMeshAgent> ();
	}
	void Update(){
		agent.SetDestination (target.transform.position);
		Invoke ("dest", 10f);
	}
	void dest(){
		Destroy (this.gameObject);
	}
}

/*
 * Patrols character between cube[0] and cube[1] at one unit per second, facing its target. It
 * switches target within 0.5 units; index wraps from 2 back to 0, so only the first two entries
 * are used.
 */
using UnityEngine;

public class charactermove : MonoBehaviour {

	public GameObject character;
	public GameObject[] cube;
	int index;

	// Use this for initialization
	void Start () {
		index = 0;
	}
	
	// Update is called once per frame
	void Update () {
		character.transform.LookAt(cube[index].transform);
		character.transform.position = Vector3.MoveTowards (character.transform.position, cube [index].transform.position, 1 * Time.deltaTime);
		float dist = Vector3.Distance (character.transform.position, cube [index].transform.position);
		if(dist<=0.5f){
			index = index + 1;
			if(index == 2)
			{
				index = 0;
			}
		}

	}
}

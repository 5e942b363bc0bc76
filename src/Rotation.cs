using UnityEngine;

public class Rotation : MonoBehaviour {
	public GameObject lockRotate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns one degree per frame, so rotation speed depends on frame rate.
		lockRotate.transform.Rotate (0, 0, 1);
	}
}

using UnityEngine;

public class HORN : MonoBehaviour {
	public AudioSource TrainHorn;
	// Use this for initialization
	void Start () {
		// Stops this object's own source at start; hornsound plays the separate TrainHorn source.
		GetComponent<AudioSource>().Stop();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void hornsound()
	{
		TrainHorn.Play();
	}
}

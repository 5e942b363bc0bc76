/*
 * Blinks the attached Light forever: a coroutine started in Start flips its enabled state after a
 * random wait between minwait and maxwait on each cycle.
 */
using UnityEngine;
using System.Collections;
using System;

public class SignalLight : MonoBehaviour {

	Light chklight;
	public float minwait;
	public float maxwait;
	// Use this for initialization
	void Start () {
		chklight = GetComponent<Light> ();
		StartCoroutine (flashlight());
	}
	
	IEnumerator flashlight(){

		while (true) {
			yield return new WaitForSeconds (UnityEngine.Random.Range (minwait, maxwait));
			chklight.enabled = !chklight.enabled;
		}
	}
	void Update () {
	
	}
}

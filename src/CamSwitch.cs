/*
 * Toggles two objects as alternate views: Start shows TrainFront, and camangleSwitch flips between
 * it and FrontPanel on each call.
 */
using UnityEngine;

public class CamSwitch : MonoBehaviour {
	private int camchange;
	public GameObject FrontPanel;
	public GameObject TrainFront;
	// Use this for initialization
	void Start () {
		FrontPanel.SetActive (false);
		TrainFront.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void camangleSwitch()
	{
		
			// Calls alternate: camchange becomes 1, then 2, which resets it to 0.
			camchange = camchange + 1;
		switch (camchange) {
		case 1:
			FrontPanel.SetActive (true);
			TrainFront.SetActive (false);
			break;
		case 2:
			FrontPanel.SetActive (false);
			TrainFront.SetActive (true);
			camchange = 0;
			break;
		case 3:
			
			camchange = 0;
			break;
		}
	}
}

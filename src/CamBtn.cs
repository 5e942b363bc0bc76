using UnityEngine;

/// <summary>
/// Holds the two camera button objects; this class only stores the references.
/// </summary>
public class CamBtn : MonoBehaviour {
	public GameObject BtnCam1;
	public GameObject BtnCam2;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

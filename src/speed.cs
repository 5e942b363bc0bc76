using UnityEngine;

public class speed : MonoBehaviour {
	public static bool ActTrain;
	public GameObject Train1;
	// Use this for initialization
	void Start () {
		// Static flag, reset to true whenever this component starts.
		ActTrain = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

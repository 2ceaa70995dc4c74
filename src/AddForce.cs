using UnityEngine;

public class AddForce : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// Acceleration mode ignores mass, so every thrown object gets the same push of 500 along
		// its own forward axis, applied once on the first frame.
		gameObject.GetComponent<Rigidbody> ().AddForce (transform.forward * 500, ForceMode.Acceleration);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

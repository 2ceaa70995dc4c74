using UnityEngine;
using UnityEngine.UI;
public class ActivateTruck : MonoBehaviour {

	public GameObject Truck;
	public GameObject HealthOfTheTruck;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	
	/// <summary>
	/// Only an object named exactly "Player" triggers this; the health bar is optional, but Truck
	/// must be assigned.
	/// </summary>
	void OnTriggerEnter(Collider Coll){
		if(Coll.gameObject.transform.name == "Player"){
		if(HealthOfTheTruck){
		HealthOfTheTruck.gameObject.SetActive(true);
		}
		Truck.gameObject.SetActive(true);
		}
	}
}

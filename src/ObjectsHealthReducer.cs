/*
 * Every frame, shrinks a health image as the static truck hit count grows against StartingHealth.
 */
using UnityEngine;
using UnityEngine.UI;
public class ObjectsHealthReducer : MonoBehaviour {

	public float StartingHealth;
	public float PresentHealth;
	public float Temp;
	public float Temp1;
	public GameObject HealthBg;
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(CountForTruckHit.NoOfHits > 0){
		
			// Example: 3 hits with StartingHealth 10 give Temp 30 and fill 0.7.
			Temp = (CountForTruckHit.NoOfHits / StartingHealth) * 100;
			
			if(HealthBg){
				HealthBg.gameObject.GetComponent<Image>().fillAmount = (100 - Temp) * 0.01f;
			}
		}
	}
}

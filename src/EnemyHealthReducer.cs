/*
 * Every frame, fills a UI image in proportion to the enemy's current health over the health
 * recorded at Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemyHealthReducer : MonoBehaviour {

	public GameObject EnemyHealth;
	public GameObject EnemyObj;
	public float    StartingHealth;
	public float    Temp;
	// Use this for initialization
	void Start () {
	
		StartingHealth = EnemyObj.gameObject.GetComponent<EnemyController>().HealthOfTheEnemy;

	}
	
	// Update is called once per frame
	void Update () {
	
		// Example: 30 health left of 120 gives Temp 25 and fill 0.25.
		Temp = (EnemyObj.gameObject.GetComponent<EnemyController>().HealthOfTheEnemy / StartingHealth) * 100;
		if(EnemyHealth){
			EnemyHealth.gameObject.GetComponent<Image>().fillAmount = Temp * 0.01f;
		}
		
		
	}
}

/*
 * Holds one public float of enemy health that the scene sets.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public float HealthOfTheEnemy;
}

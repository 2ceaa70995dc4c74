/*
 * Counts trigger entries in one static total shared by every instance.
 */
using UnityEngine;

public class CountForTruckHit : MonoBehaviour {

	public static int NoOfHits;

	void OnTriggerEnter(Collider Coll){
		NoOfHits++;
	}
}

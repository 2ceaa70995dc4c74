using UnityEngine;
/// <summary>
/// Holds no state or behaviour; every method body is empty.
/// </summary>
public class InitializeVideoAd  : MonoBehaviour {
	

	// Use this for initialization
	void  Start ()
	{
	
	}
		
	// Update is called once per frame
	void  Update ()
	{
	
	}
	void  InitializeVieoAd()
	{
	}

}

/*
 * Equips the selected character's props when the object starts. Start reads SelectedChar from
 * PlayerPrefs and, for the matching character from 1 to 9, reads four saved numbers for weapon,
 * hat, sunglasses and mask, each 1-based with 0 meaning none. Each nonzero number switches on one
 * pre-placed GameObject from the matching inspector array. Nothing here switches objects off, and
 * a SelectedChar outside 1 to 9 leaves every prop as it was.
 */
using UnityEngine;

public class ActivatingProps : MonoBehaviour 
{
	/// <summary>
	/// All characters share these four arrays, so a saved item number n always activates element n
	/// - 1 of the matching array, whichever character saved it.
	/// </summary>
	public GameObject[] Weapons;
	public GameObject[] Hats;
	public GameObject[] SunGlasses;
	public GameObject[] Masks;

	void Start () 
	{

		Debug.Log(PlayerPrefs.GetInt("SelectedWeaponNo"));
		
		// Example: SelectedChar 1 with Player1SelectedHatNo 3 activates Hats[2], and a
		// Player1SelectedMaskNo of 0 activates no mask.
		if(PlayerPrefs.GetInt("SelectedChar") == 1){
			// The guard skips 0, which is also what GetInt returns for a key that was never saved,
			// so a character with no saved choices shows no props.
			if(PlayerPrefs.GetInt("Player1SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player1SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player1SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player1SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player1SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player1SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player1SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player1SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
			// Character 2 uses the same four guarded lookups, reading the Player2 keys.
			if(PlayerPrefs.GetInt("SelectedChar") == 2){
			if(PlayerPrefs.GetInt("Player2SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player2SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player2SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player2SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player2SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player2SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player2SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player2SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
			// A saved number larger than an array's length throws IndexOutOfRangeException and
			// ends Start, so saved numbers must stay within the sizes set in the inspector.
			if(PlayerPrefs.GetInt("SelectedChar") == 3){
			if(PlayerPrefs.GetInt("Player3SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player3SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player3SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player3SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player3SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player3SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player3SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player3SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
			// Character 4 reads the Player4 keys; each lookup is independent, so any mix of the
			// four props can be shown.
			if(PlayerPrefs.GetInt("SelectedChar") == 4){
			if(PlayerPrefs.GetInt("Player4SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player4SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player4SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player4SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player4SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player4SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player4SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player4SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
			// Character 5 follows the same pattern with the Player5 keys.
			if(PlayerPrefs.GetInt("SelectedChar") == 5){
			if(PlayerPrefs.GetInt("Player5SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player5SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player5SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player5SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player5SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player5SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player5SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player5SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
			// Character 6 follows the same pattern with the Player6 keys.
			if(PlayerPrefs.GetInt("SelectedChar") == 6){
			if(PlayerPrefs.GetInt("Player6SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player6SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player6SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player6SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player6SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player6SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player6SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player6SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		// Characters 7 to 9 continue the pattern; the SelectedChar checks are separate ifs, but
		// only one can match a given value.
		if(PlayerPrefs.GetInt("SelectedChar") == 7){
			if(PlayerPrefs.GetInt("Player7SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player7SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player7SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player7SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player7SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player7SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player7SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player7SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
		// Character 8 reads the Player8 keys.
		if(PlayerPrefs.GetInt("SelectedChar") == 8){
			if(PlayerPrefs.GetInt("Player8SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player8SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player8SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player8SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player8SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player8SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player8SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player8SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
		// Character 9 is the highest number handled here; any larger SelectedChar matches no
		// branch.
		if(PlayerPrefs.GetInt("SelectedChar") == 9){
			if(PlayerPrefs.GetInt("Player9SelectedWeaponNo") > 0){
				Weapons[PlayerPrefs.GetInt("Player9SelectedWeaponNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player9SelectedHatNo") > 0){
				Hats[PlayerPrefs.GetInt("Player9SelectedHatNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player9SelectedGlassesNo") > 0){
				SunGlasses[PlayerPrefs.GetInt("Player9SelectedGlassesNo") - 1].gameObject.SetActive(true);
			}
			
			if(PlayerPrefs.GetInt("Player9SelectedMaskNo") > 0){
				Masks[PlayerPrefs.GetInt("Player9SelectedMaskNo") - 1].gameObject.SetActive(true);
			}
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}

using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour {

	// [0] No Ads, [1] all levels, [2] all players, [8] Fresh Crew pack, [9] Power Lift pack.
	public static string[] allSkus = new string[] {"SKU_1_ID_PLACEHOLDER", "SKU_2_ID_PLACEHOLDER", "SKU_3_ID_PLACEHOLDER",
		"SKU_4_ID_PLACEHOLDER", "SKU_5_ID_PLACEHOLDER", "SKU_6_ID_PLACEHOLDER", "SKU_7_ID_PLACEHOLDER",
		"SKU_8_ID_PLACEHOLDER", "SKU_9_ID_PLACEHOLDER", "SKU_10_ID_PLACEHOLDER"};
}

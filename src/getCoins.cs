/*
 * Clicking this object overwrites the saved TotalGold with a fixed amount.
 */
using UnityEngine;

public class getCoins : MonoBehaviour {

	void OnMouseDown () {
		PlayerPrefs.SetInt("TotalGold",35261);
	}
	
}

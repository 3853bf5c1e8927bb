/*
 * Clicking this object's collider erases every saved PlayerPrefs key and value.
 */
using UnityEngine;

public class PlayerDataReset : MonoBehaviour {

	void OnMouseDown () {
		PlayerPrefs.DeleteAll();
	}
	
}

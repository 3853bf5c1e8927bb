using UnityEngine;

public class resume : MonoBehaviour {
	
	public GameObject exit;
	public GameObject reload;
	
	void OnMouseDown () {
		// Also lets speedUp change the time scale again.
		Time.timeScale = 1f; // resume game by making time scale normal
		exit.gameObject.SetActive(false); 
		reload.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
}

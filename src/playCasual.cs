using UnityEngine;

public class playCasual : MonoBehaviour {
	
	public static bool rejectedChallenge;
	public GameObject Interface1;
	// Use this for initialization
	void Awake () {
		// Reset on every scene load, so the choice applies only to the current run.
		rejectedChallenge = false; // if played casual mode, then coins wouldn't be doubled
	}
	
	void OnMouseDown () {
		gameObject.SetActive(false);
		rejectedChallenge = true;
		Interface1.gameObject.SetActive(false);
		// Undoes the freeze applied while the challenge prompt was shown.
		Time.timeScale = 1f;
	}
}

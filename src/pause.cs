using UnityEngine;

public class pause : MonoBehaviour {
	public GameObject exit;
	public GameObject reload;
	public GameObject resume;
	// Use this for initialization
	void Start () { // invisble until pause is clicked
		exit.gameObject.SetActive(false);
		reload.gameObject.SetActive(false);
		resume.gameObject.SetActive(false);
	}
	
	//when pause is clicked
	void OnMouseDown () {
		// A time scale of 0 also stops speedUp from changing the speed until resume sets it back
		// to 1.
		Time.timeScale = 0; // stop the game
		exit.gameObject.SetActive(true); // make options
		reload.gameObject.SetActive(true);
		resume.gameObject.SetActive(true);
	}
}

using UnityEngine;

public class reload : MonoBehaviour {
	
	public GameObject exit;
	public GameObject resume;
	public static int gold=1;
	public AudioClip btn;
	public GameObject rigid;
	// Use this for initialization
	void Awake () {
	
	}
	
	void OnMouseDown () {
		audio.clip=btn; // play the audio
		audio.PlayOneShot(btn);
		// Resett saves the run's coins and reloads scene 1, so the hiding below runs before the
		// scene is replaced.
		rigid.GetComponent<rigidEx>().Resett(); // restart game
		exit.gameObject.SetActive(false);
		resume.gameObject.SetActive(false);
		gameObject.SetActive(false);
	}
}

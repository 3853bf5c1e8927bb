/*
 * Toggles all game audio on click and shows a splash label for three seconds on first start.
 * Static fields keep the mute state and the splash flag across scene loads, and Awake redraws the
 * Off label from MuteAudio.
 */
using UnityEngine;
using System.Collections;

public class AudioMuteToggle : MonoBehaviour {
	
	public GameObject Splash;// label denoting the start of the game
	public GameObject Off; // shown when game is muuted

	
	/// <summary>
	/// 1 means sound on.
	/// </summary>
	public static int MuteAudio=1;
	public static int strted = 1;
	// Use this for initialization
	IEnumerator Start () {
		if(strted==1)
		{
			strted = 0;
			Splash.gameObject.SetActive(true);
			yield return new WaitForSeconds(3f);
			Splash.gameObject.SetActive(false);
		}
	}
	
	void Awake(){
		if(MuteAudio == 1){
			Off.gameObject.SetActive(false);
		}
		else{
			Off.gameObject.SetActive(true);
		}
	}
	
	void OnMouseDown () {
		if(MuteAudio==1){
		print("log");
		MuteAudio=0;
			AudioListener.volume = 0.0f;
			Off.gameObject.SetActive(true);
		}
		else if(MuteAudio==0){
			MuteAudio=1;
			AudioListener.volume = 1.0f;
			Off.gameObject.SetActive(false);
		}
	}
}

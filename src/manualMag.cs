using UnityEngine;
using System.Collections;

/// <summary>
/// Manual magnet button. The remaining count lives in PlayerPrefs under "remMagnet", and the static
/// flag is read elsewhere.
/// </summary>
public class manualMag : MonoBehaviour {
	
	public GUIText Rem; // text in the Gaphic user interface
	int rem;
	int running; // magnets whose 15 seconds are not over
	public static bool MagnetEnabled;
	// Use this for initialization
	void Awake () {
		MagnetEnabled = false; // signifies if Magnetic capabilities manually enabled by player
		rem = PlayerPrefs.GetInt("remMagnet");
		//is this the first time?
		if(!PlayerPrefs.HasKey("remMagnet")){ //then allow it for  one usage
			rem=1;
		}
		Rem.text=""+rem;
		PlayerPrefs.SetInt("remMagnet",rem); // store the number of Magnets remaining
	}
	void Start () {
		
	}
	
	IEnumerator OnMouseDown(){
		rem = PlayerPrefs.GetInt("remMagnet");
		//Is there atleast one Magnet to use, then
		if(rem>0){
			rem--;
			Rem.text=""+rem;
			MagnetEnabled = true;
			running++;
			PlayerPrefs.SetInt("remMagnet",rem); // store the number of magnets remaining
			// The flag stays on until 15 seconds of scaled time after the last use, so a pause
			// stretches it and speed-up shortens it.
			yield return new WaitForSeconds(15f); // magnet availability Time span 
			if(--running==0) MagnetEnabled = false;
		}
	}
}

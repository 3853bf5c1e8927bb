using UnityEngine;

public class missShootPunish : MonoBehaviour {
	
	public GUIText MissShootPunish; // number of times penalized for missing shooting
	/// <summary>
	/// This is static, so the count survives scene reloads until reset() is called.
	/// </summary>
	public static int misht=0;
	GameObject rigid;
	
	
	public void reset(){ //resets the number of times punished
		misht=0;
		MissShootPunish.text=""+misht;
	}
	
	// Use this for initialization
	void Awake () {
		MissShootPunish.text=""+misht; // display the count of punishment on awakening
		rigid = GameObject.FindGameObjectWithTag("rigid");
	}
	
	//called when betrayed for missing Shooting Enemy Tanks
	public void PunishedForMissShoot(){
		misht++; //increment number of punishment count
		MissShootPunish.text=""+misht;
		// From the fifth miss on, every further miss shows the last-chance prompt again.
		if(misht>=5){ //when five punishment times have occured,
			rigid.GetComponent<rigidEx>().ShowSaveMe(); // save me for last time
		}
	}

}

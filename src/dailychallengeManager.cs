/*
 * Shows one of twenty challenge textures, picked by the saved integer 'level'. Awake hides all
 * twenty, loads that value into the static CurrentChallenge, and then calls level() to turn on the
 * matching texture.
 */
using UnityEngine;

public class dailychallengeManager : MonoBehaviour {
	public GameObject OkButton;
	public GUITexture challenge1;
	public GUITexture challenge2;
	public GUITexture challenge3;
	public GUITexture challenge4;
	public GUITexture challenge5;
	public GUITexture challenge6;
	public GUITexture challenge7;
	public GUITexture challenge8;
	public GUITexture challenge9;
	public GUITexture challenge10;
	public GUITexture challenge11;
	public GUITexture challenge12;
	public GUITexture challenge13;
	public GUITexture challenge14;
	public GUITexture challenge15;
	public GUITexture challenge16;
	public GUITexture challenge17;
	public GUITexture challenge18;
	public GUITexture challenge19;
	public GUITexture challenge20;
	/// <summary>
	/// This zero-based challenge index is shared by all instances and is set from PlayerPrefs in
	/// Awake.
	/// </summary>
	public static int CurrentChallenge;
	public GUIText price;

	void Awake () {
		
		// Everything starts hidden so that after level() runs, at most one challenge texture is
		// visible.
		challenge1.gameObject.SetActive(false); 
		challenge2.gameObject.SetActive(false); 
		challenge3.gameObject.SetActive(false); 
		challenge4.gameObject.SetActive(false); 
		challenge5.gameObject.SetActive(false); 
		challenge6.gameObject.SetActive(false); 
		challenge7.gameObject.SetActive(false); 
		challenge8.gameObject.SetActive(false); 
		challenge9.gameObject.SetActive(false); 
		challenge10.gameObject.SetActive(false); 
		challenge11.gameObject.SetActive(false); 
		challenge12.gameObject.SetActive(false); 
		challenge13.gameObject.SetActive(false); 
		challenge14.gameObject.SetActive(false); 
		challenge15.gameObject.SetActive(false); 
		challenge16.gameObject.SetActive(false); 
		challenge17.gameObject.SetActive(false); 
		challenge18.gameObject.SetActive(false); 
		challenge19.gameObject.SetActive(false); 
		challenge20.gameObject.SetActive(false); 
		
		 // GetInt yields 0 when the key is absent, so with no saved value the first challenge is
		 // shown.
		 CurrentChallenge=PlayerPrefs.GetInt("level");
		
		// This call comes last because it reads CurrentChallenge, which must already hold the
		// saved value.
		level();
		
		}
	
	/// <summary>
	/// Turns on challenge n+1 for index n, so 4 activates challenge5. A value below 0 or above 19
	/// matches no case and leaves all twenty hidden.
	/// </summary>
	void  level(){ 
		switch(CurrentChallenge)
		{
		case 0:
			challenge1.gameObject.SetActive(true);
			break;
		case 1:
			challenge2.gameObject.SetActive(true);
			break;
		case 2:
			challenge3.gameObject.SetActive(true);
			break;
		case 3:
			challenge4.gameObject.SetActive(true);
			break;
		case 4:
			challenge5.gameObject.SetActive(true);
			break;
		case 5:
			challenge6.gameObject.SetActive(true);
			break;
		case 6:
			challenge7.gameObject.SetActive(true);
			break;
		case 7:
			challenge8.gameObject.SetActive(true);
			break;
		case 8:
			challenge9.gameObject.SetActive(true);
			break;
		case 9:
			challenge10.gameObject.SetActive(true);
			break;
		case 10:
			challenge11.gameObject.SetActive(true);
			break;
		case 11:
			challenge12.gameObject.SetActive(true);
			break;
		case 12:
			challenge13.gameObject.SetActive(true);
			break;
		case 13:
			challenge14.gameObject.SetActive(true);
			break;
		case 14:
			challenge15.gameObject.SetActive(true);
			break;
		case 15:
			challenge16.gameObject.SetActive(true);
			break;
		case 16:
			challenge17.gameObject.SetActive(true);
			break;
		case 17:
			challenge18.gameObject.SetActive(true);
			break;
		case 18:
			challenge19.gameObject.SetActive(true);
			break;
		case 19:
			challenge20.gameObject.SetActive(true);
			break;
		}
	
	}
}

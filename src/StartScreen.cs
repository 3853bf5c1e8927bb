using UnityEngine;

public class StartScreen : MonoBehaviour {
	
	public GameObject Intrface; // label telling about the game controls
	public GameObject skip; // label informing about how to skip the intro control sceen
	
	//Called when a new level is loaded
	void OnLevelWasLoaded(int level)
	{
		// Only scene 1 freezes time and shows the controls intro; a click resumes play.
		if(level == 1){
			Time.timeScale=0f;
			Intrface.gameObject.SetActive(true);
		}
	}	

	
	void OnMouseDown(){ // when clicked
		print("Down");
			Intrface.gameObject.SetActive(false);
			skip.gameObject.SetActive(false);
			Time.timeScale=1f;
			// This releases the character's movement, which the rigidEx collision handlers turn
			// off.
			rigidEx.MoveObj = true;
			gameObject.SetActive(false);
			
	}
}

using UnityEngine;

public class speedUp : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){//when tapped
			// Leaves a paused (0) time scale alone, so holding the button cannot unpause.
			if(Time.timeScale != 0){
				Time.timeScale = 2f;// acclerate
			}
		}
		else{
			if(Time.timeScale != 0){
				Time.timeScale = 1f; // normal speed
			}
		}
		
		}
}

using UnityEngine;

public class quit : MonoBehaviour {
	
	void OnMouseDown () {
		// Has no effect in the editor or on platforms that ignore quitting.
		Application.Quit(); // to quit from the game
	}
}

using UnityEngine;

public class returntoMnu : MonoBehaviour {
	
	public GameObject rigid;
	
	void OnMouseDown () {
		// Set before leaving so the menu scene does not start frozen.
		Time.timeScale=1f;
		rigid.GetComponent<rigidEx>().GameOver(); // return back to main Menu
		Application.LoadLevel(0); // load the main menu level
	}
}

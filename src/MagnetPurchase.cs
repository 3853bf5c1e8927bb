using UnityEngine;
using System.Collections;

/// <summary>
/// Buys two magnets for 150 coins, reading and writing both counts straight from PlayerPrefs so the
/// balance stays shared with the run and other screens.
/// </summary>
public class MagnetPurchase : MonoBehaviour {
	
	int GoldCoins;
	int remMag;
	
	public GameObject NotEnough; // a weblabel shown when insufficient amount of coins
	
	// Use this for initialization
	void Start () {
		NotEnough.gameObject.SetActive(false);
	}
	
	IEnumerator OnMouseDown(){ // when an object is clicked
	GoldCoins = PlayerPrefs.GetInt("TotalGold");
	remMag = PlayerPrefs.GetInt("remMagnet");
		if(GoldCoins >= 150)
		{
		remMag+=2;
		PlayerPrefs.SetInt("remMagnet",remMag);
			GoldCoins -= 150;
			PlayerPrefs.SetInt("TotalGold",GoldCoins);
		}
		else{
			// Too few coins: the label shows for half a second and nothing is deducted.
			NotEnough.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			NotEnough.gameObject.SetActive(false);
		}
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Player controller. It tracks run time and coins, handles every pickup and crash by collider
/// name, and saves coins to "TotalGold".
/// </summary>
public class rigidEx : MonoBehaviour {
	
	Transform splsManager; // Empty game object or holder which holds all the spl objects and Gold packages
	float TimeFactor; // For calculating the special power available time
	float playedTime;
	float TimeFactor1; // to calculate how long the Gold package label should be displayed
	float TimeFactor2;
	float TimeFactor3;// Magnetic available time
	float TimeFactorForNegate; // to calculate the edge condition of the shooting coins
	float TimeFactorForPosit; // - - -
	int GoldCoinsByPacks; // number of coins displayed by packs
	int GoldCoinsInNum; // number of coins 
	int GoldBySeconds; // coins according to time
	int tempGoldCoin; // coins earned by knocking tanks, getting gold packages etc
	int TotGold; // coins availbale by Time + temporary coins
	int playedTimeInSeconds; // Time in seconds
	int GuiTextTym;
	int NumPunished; // number of times punished
	public static bool magnetRef; // true if the product is magnetized
	public static int GoldCoinsEarned;
	public GUIText tempGoldCoins; // Number of temporary coins to be displayed on the screen
	public GameObject SaveMe; // when accident hits
	public GameObject LightEnergy; // power up label
	public static int GoldCount; // coins earned
	public static int splFactor = 1; 
	public AudioClip GoldCol;
	public AudioClip powerUp;
	public AudioClip GoldBulk; // when goldpackage deployed
	public AudioClip Accident;
	public AudioClip explosion;
	public Transform Fire;
	int level;
	public static int suspectedShoot;
	public static bool MoveObj = true; // FOR THE MOVEMENT OF THE CHARACTER
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt("level");
		Debug.Log(level);
		Fire.gameObject.SetActive(false);
		SaveMe.gameObject.SetActive(false);
		splsManager = GameObject.Find("/Cubec/Holder").transform;
		tempGoldCoins.text=string.Empty;
	}
	
	//store number of times gold coins auto collected over shots and gaming
	public void IncreasedForShoot(){
		suspectedShoot++;
		// Each counted shot adds 15 coins to the run total shown by GoldCount.
		tempGoldCoin += 15;
		GoldCount=tempGoldCoin;
		TimeFactorForPosit=0;
	}
	/// <summary>
	/// Banks the run's coins, then reloads the play scene.
	/// </summary>
	public void Resett(){
		Time.timeScale=1f; // make game play normal, because it will be involved
		// One coin per full 10 seconds played, so for example 95 s gives 9 plus the collected
		// coins.
		GoldCoinsEarned = playedTimeInSeconds/10; // number of coins by number of time played
		TotGold=GoldCoinsEarned+tempGoldCoin;
		// Adds the run's coins to the saved total. Calling this or GameOver twice for one run
		// would count the coins twice.
		GoldCoinsInNum=TotGold+PlayerPrefs.GetInt("TotalGold"); // read the total coins available now from mem
		PlayerPrefs.SetInt("TotalGold",GoldCoinsInNum);
		Application.LoadLevel(1);
		Debug.Log(TotGold);
		print(PlayerPrefs.GetInt("TotalGold"));
		tempGoldCoin=0;
		GoldCount = 0;
	}
	
	//when MAGNET used manually
	public void SavedManually(){
		Fire.gameObject.SetActive(false);
		MoveObj=true;
	}
	
	/// <summary>
	/// Timers accumulate scaled time, so they freeze while paused and run faster at 2x.
	/// </summary>
	void FixedUpdate(){ // call all functions 
		TimeFactorForNegate+=Time.deltaTime;
		TimeFactorForPosit+=Time.deltaTime;
		playedTime+=Time.deltaTime;
		playedTimeInSeconds =(int) playedTime;
		TimeFactor+=Time.deltaTime;
		TimeFactor1+=Time.deltaTime;
		TimeFactor2+=Time.deltaTime;
		TimeFactor3+=Time.deltaTime;
	
		// The magnet lasts 12 seconds after a pickup resets TimeFactor3.
		if(TimeFactor3>12){ //magnetic available time span of 12 secs
			magnetRef=false;
		}
		
		// The "+N" pack label clears 3 seconds after the last pack.
		if(TimeFactor1>3){ // time span to display gold checks label
			tempGoldCoins.text=string.Empty;
		}
		
		// The power-bolt effect ends 5 seconds after takeOver set splFactor to 0.
		if(splFactor==0 && TimeFactor>5){ // To display the special power label
			splFactor=1;
			LightEnergy.SetActive(false);
		}
		
	}
	
	//when accident times exceed total battery
	public void ShowSaveMe()
	{
		MoveObj=false;
		// A time scale of 0 freezes the game until a menu button restores it.
		Time.timeScale = 0f;
		SaveMe.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Collisions are matched by object name, so renaming prefabs or their "(Clone)" instances
	/// silently breaks these checks.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider co){
		if(co.collider.name == "Cube"){ // when the character hits the tanks
			MoveObj=false;
			audio.clip = Accident;
			audio.Play();
			Fire.gameObject.SetActive(true);
			
			// The wait runs in scaled time, so the crash effects play before the freeze.
			yield return new WaitForSeconds(2f);
			Time.timeScale=0f;
			SaveMe.gameObject.SetActive(true);
		}
		if(co.collider.name == "BombBall"){ // when the player accidentally hits the bomb ball
			MoveObj=false;
			audio.clip = explosion;
			audio.Play();
			Fire.gameObject.SetActive(true);
			co.collider.gameObject.SetActive(false);
			yield return new WaitForSeconds(2f);
			Time.timeScale=0f;
			SaveMe.gameObject.SetActive(true);
		}
		
		// No enemy car crashes the player while the power bolt holds splFactor at 0.
		if((co.collider.name == "car1e(Clone)" || co.collider.name == "car2e(Clone)" || co.collider.name == "car3e(Clone)" // when accident occurs
		||co.collider.name == "car4e(Clone)"
		||co.collider.name == "landrover_01_vehK(Clone)" || co.collider.name == "forkliftK(Clone)") && splFactor == 1){
			MoveObj=false;	
			audio.clip = Accident;
			audio.Play();
			Fire.gameObject.SetActive(true);
			
			yield return new WaitForSeconds(1f);
			Time.timeScale=0f;
			SaveMe.gameObject.SetActive(true);
		}	
		//energy bolt collected
		if(co.collider.name == "spl1(Clone)"){
			audio.clip = powerUp;
			audio.Play(0);
			takeOver(); // to deccelerate the coins for 5 seconds
			LightEnergy.SetActive(true);
		}
		
		// gold packages hit
		if(co.collider.name == "goldBox(Clone)"){
			audio.clip = GoldBulk;
			audio.Play(0);
			// Pack value is between 15 and 29 coins, because the upper bound of the int range is
			// excluded.
			GoldCoinsByPacks = Random.Range(15,30);
			tempGoldCoin+=GoldCoinsByPacks;
			GoldCount=tempGoldCoin;
			tempGoldCoins.text="+"+GoldCoinsByPacks;
			GoldCoinsByPacks=0;
			
			TimeFactor1=0;
		}
		
		//coin collecte
		if(co.collider.name == "Gold"){
			audio.clip = GoldCol;
			audio.Play(0);
			// Unlike other pickups, single coins do not update the "+N" label.
			tempGoldCoin+=1;
			GoldCount=tempGoldCoin;
		}
		
		//magnet capsule hit
		if(co.collider.name == "Magnet(Clone)"){
			audio.clip=powerUp;
			audio.Play(0);
			magnetRef=true;
			TimeFactor3 = 0f;
			co.collider.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Banks the run's coins the same way as Resett, then returns to the menu.
	/// </summary>
	public void GameOver(){ // on game over
			Time.timeScale=1f;
			GoldCoinsEarned = playedTimeInSeconds/10;
			TotGold=GoldCoinsEarned+tempGoldCoin;
			GoldCoinsInNum=TotGold+PlayerPrefs.GetInt("TotalGold");
			PlayerPrefs.SetInt("TotalGold",GoldCoinsInNum);
			Debug.Log(TotGold);
			print(PlayerPrefs.GetInt("TotalGold"));
			tempGoldCoin=0;
			GoldCount = 0;
			Application.LoadLevel(0); 
	}
	
	void takeOver(){ // to slow down the coin
		splFactor=0;
		TimeFactor=0f;
	}
	

}

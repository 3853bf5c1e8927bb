/*
 * Spawns hazards and pickups by reusing one pooled instance of each prefab. Start loads and hides
 * each instance, then schedules bomb, bullet, gold and Magnet with InvokeRepeating, and each
 * callback activates an instance and moves it to a spawn point. Gold packages share localSplTimer
 * and ActivatedGoldPack with Update, which hides the most recently placed package 18 seconds after
 * gold placed it.
 */
using UnityEngine;

public class SpawnManager : MonoBehaviour {
	
	GameObject spl1;
	GameObject spl2;
	GameObject spl3;
	GameObject GoldCoinP1;
	GameObject GoldCoinP12;
	GameObject GoldCoinFull;
	GameObject GoldPackageR2l;
	GameObject GoldPackageLine2;
	GameObject bullet1;
	GameObject bomb12;
	int w;
	int x;
	int y;
	int z;
	int ActivatedGoldPack;
	public Transform SpawnPointOne;//point 1
	public Transform SpawnPointTwo;//point 2
	public Transform SpawnPointThree;//point 3
	public Transform SpawnPointFour;//point 4
	Transform holder;
	float localSplTimer;

	Vector3 spwnGold;
	// Use this for initialization
	void Start () {
		// Each instance is created once and kept inactive; spawning later only toggles and
		// repositions it, so this component holds one of each.
		bomb12= Instantiate(Resources.Load("prefabs/bomb")) as GameObject;
		bomb12.SetActive(false);
		bullet1 = Instantiate(Resources.Load("prefabs/bulletHolder1")) as GameObject;
		bullet1.SetActive(false);
		spl2 = Instantiate(Resources.Load("prefabs/Magnet")) as GameObject;
		spl2.SetActive(false);
		GoldCoinP1 = Instantiate(Resources.Load("prefabs/GoldPackage1")) as GameObject;
		GoldCoinP1.SetActive(false);
		GoldCoinP12 = Instantiate(Resources.Load("prefabs/GoldPackage12")) as GameObject;
		GoldCoinP12.SetActive(false);
		GoldCoinFull = Instantiate(Resources.Load("prefabs/GoldPackageFull")) as GameObject;
		GoldCoinFull.SetActive(false);
		GoldPackageR2l = Instantiate(Resources.Load("prefabs/GoldPackageR2l")) as GameObject;
		GoldPackageR2l.SetActive(false);
		GoldPackageLine2 = Instantiate(Resources.Load("prefabs/GoldPackageLine2")) as GameObject;
		GoldPackageLine2.SetActive(false);
		// The Random.Range repeat rates are evaluated once here, so each interval stays fixed for
		// this component's lifetime. The int overload excludes the maximum, so gold repeats every
		// 19 to 25 seconds.
		InvokeRepeating("bomb",17.0f,30.0f); // generate the bomb at times
		InvokeRepeating("bullet",7.0f,9.0f); // generate the bullet at times
		InvokeRepeating("gold",11.0f,Random.Range(19,26)); // generate the gold at times
		InvokeRepeating("Magnet",Random.Range(20,30),Random.Range(30,60)); // generate the Magentic objects at times
	}
	
	void bomb()
	{
		// k runs from 0 to 5, so k<3 picks spawn point three half the time; an already active bomb
		// is simply moved.
		int k = Random.Range(0,6);
		if(k<3){
		bomb12.SetActive(true);
		bomb12.transform.position=SpawnPointThree.transform.position;
		}
		else
		{
		bomb12.SetActive(true);
		bomb12.transform.position=SpawnPointFour.transform.position;
		}
	}
	void bullet()
	{
		int k = Random.Range(0,6);
		if(k<3){
		bullet1.SetActive(true);
		bullet1.transform.position=SpawnPointThree.transform.position;
		}
		else
		{
		bullet1.SetActive(true);
		bullet1.transform.position=SpawnPointFour.transform.position;
		}
	}
	void Magnet()
	{
		// Half the time this spawns the bomb instead of the magnet, and either one is skipped if
		// its instance is already active.
		w = Random.Range(0,6);
		if(w<3){
			if(bomb12.activeInHierarchy==false){
				bomb12.SetActive(true);
				bomb12.transform.position=SpawnPointThree.transform.position;
			}
		}
		else{
			if(spl2.activeInHierarchy==false){
				spl2.SetActive(true);
				spl2.transform.position=SpawnPointFour.transform.position;
			}
		}
	}
	// Update is called once per frame
	void Update () { 
		localSplTimer+=Time.deltaTime;
		// Only the package named by ActivatedGoldPack is hidden, so once gold overwrites it an
		// older package is no longer hidden here. Past 18 this check repeats every frame until
		// gold resets the timer.
		if(localSplTimer>18){ // disable the gold packages , 
			
			if(ActivatedGoldPack == 0){
				GoldCoinP12.SetActive(false);
			}
			
			if(ActivatedGoldPack == 1){
				GoldCoinP1.SetActive(false);
			}
			
			if(ActivatedGoldPack == 2){
				GoldCoinFull.SetActive(false);
			}
			
			if(ActivatedGoldPack == 3){
				GoldPackageR2l.SetActive(false);
			}
			
			if(ActivatedGoldPack == 4){
				GoldPackageLine2.SetActive(false);
			}
		}
	}
	
	void gold(){ 
		// z is 0 to 4. Each case needs its package inactive, and any failed check falls to the
		// else: z=0 with GoldCoinP12 active spawns GoldPackageLine2, even if it is already active,
		// which just moves it.
		z = Random.Range(0,5);
		if(z == 0 && GoldCoinP12.activeInHierarchy==false){
					GoldCoinP12.SetActive(true);
					spwnGold=SpawnPointOne.transform.position;
					GoldCoinP12.transform.position=spwnGold;
					ActivatedGoldPack = 0;
					localSplTimer=0f;
		}
		else if(z == 1 && GoldCoinP1.activeInHierarchy==false){
					GoldCoinP1.SetActive(true);
					spwnGold=SpawnPointOne.transform.position;
					GoldCoinP1.transform.position=spwnGold;
					ActivatedGoldPack = 1;
					localSplTimer=0f;
		}
		else if(z == 2 && GoldCoinFull.activeInHierarchy==false){
					GoldCoinFull.SetActive(true);
					spwnGold=SpawnPointTwo.transform.position;
					GoldCoinFull.transform.position=spwnGold;
					ActivatedGoldPack = 2;
					localSplTimer=0f;
		}
		else if(z ==3 && GoldPackageR2l.activeInHierarchy==false){
					GoldPackageR2l.SetActive(true);
					spwnGold=SpawnPointFour.transform.position;
					GoldPackageR2l.transform.position=spwnGold;
					ActivatedGoldPack = 3;
					localSplTimer=0f;
			
		}
		else {
			
					GoldPackageLine2.SetActive(true);
					spwnGold=SpawnPointFour.transform.position;
					GoldPackageLine2.transform.position=spwnGold;
					ActivatedGoldPack = 4;
					localSplTimer=0f;
			
		}
	}
}

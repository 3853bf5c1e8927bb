/*
 * Each new touch spends one saved 'remFire' charge: it plays the blast clip, saves the lower count
 * and raises the static desAll flag for two seconds. With no charges left, the touch plays the
 * out-of-ammo clip instead.
 */
using UnityEngine;
using System.Collections;

public class destroyAll : MonoBehaviour {
	public GUIText RemFire;
	public static bool desAll;
	int rem;
	public AudioClip blast;
	public AudioClip OutAmmo;
	void Awake(){
	desAll=false;
	rem=PlayerPrefs.GetInt("remFire");
	// Awake raises a zero or negative saved count to one charge.
	if(rem<1)
	rem=1;
	RemFire.text=""+rem;
	PlayerPrefs.SetInt("remFire",rem);
	
	}
	
	void Update(){
	int w=0;
	// Every touch that begins in this frame starts its own coroutine.
	while(w<Input.touchCount){
		if(Input.GetTouch(w).phase== TouchPhase.Began){
		Debug.Log("touch");
			StartCoroutine(Tch());
		
		}
		w++;
	}
	}
	
	IEnumerator Tch(){
	rem=PlayerPrefs.GetInt("remFire");
	Debug.Log("down");
		if(rem >0){
		audio.clip=blast;
		audio.Play();
		rem--;
		RemFire.text=""+rem;
		PlayerPrefs.SetInt("remFire",rem);
		desAll=true;

		// Obstacles are cleared only while desAll is true for these 2 seconds.
		yield return new WaitForSeconds(2);
		desAll=false;
		}
	else
		{
		audio.clip=OutAmmo;
		audio.Play();
		}
	
	
	}
}

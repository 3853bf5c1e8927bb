/*
 * Each physics step while rigidEx.MoveObj is true, this object eases part of the way toward end,
 * and Awake sets that flag true.
 */
using UnityEngine;

public class TargetFollower : MonoBehaviour {
	float x;
	public Transform end;
	Transform Cam;

 void Awake ()
	{
		
		rigidEx.MoveObj=true;
		
	}
	void FixedUpdate(){
		
		if(rigidEx.MoveObj==true)
	{
		// At a 0.02 s step this factor is 0.05, closing 5% of the remaining gap each step.
		x=Time.deltaTime*2.5f;
		transform.position=Vector3.Lerp(transform.position,end.position,x);
	}
	
	
	}
}

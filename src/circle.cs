/*
 * The coroutine moves this object right along x at y 0.54, one step per frame, until x reaches
 * 0.07. It then waits three seconds and puts the object back at its starting x.
 */
using UnityEngine;
using System.Collections;

public class circle : MonoBehaviour {
	float axis;
	float axis1;
	public IEnumerator negatefifteen () {
		axis1=transform.position.x;
		while(transform.position.x<0.07){
			axis=transform.position.x;
			axis+=0.0005f*Time.deltaTime;
			transform.position=new Vector3(axis,.54f,0);
			yield return null; // one step a frame
		}
		yield return new WaitForSeconds(3f);
		transform.position=new Vector3(axis1,.54f,0);
	}

}

/*
 * Hides this pickup after 17 seconds, or when 'rigid' enters it, and both paths reset the timer so
 * reactivation starts a fresh count.
 */
using UnityEngine;

public class goldBox : MonoBehaviour {
	float tym;
	void FixedUpdate () {
	tym+=Time.deltaTime;
	if(tym>17)
	{
		gameObject.SetActive(false);
		tym=0f;
	}
	
	}
	void OnTriggerEnter(Collider cal){
	if(cal.collider.name=="rigid")
		{
		tym=0f;
			gameObject.SetActive(false);
			
		}
	}
}

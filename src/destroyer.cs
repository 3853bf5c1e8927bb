/*
 * Hides this object's parent when a collider named Cube enters its trigger.
 */
using UnityEngine;

public class destroyer : MonoBehaviour {

	void OnTriggerEnter (Collider col) {
	if(col.collider.name=="Cube"){
			Deactivate();
		}
	}
	void Deactivate(){
		transform.parent.gameObject.SetActive(false);
	}
}

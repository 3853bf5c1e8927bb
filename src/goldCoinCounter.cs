/*
 * The label starts at 0 and then shows rigidEx.GoldCount, refreshed every physics step.
 */
using UnityEngine;

public class goldCoinCounter : MonoBehaviour {

int count;	
public GUIText dispcount;	
void Start () {
dispcount.text="0";	
}

	void FixedUpdate () {
		
		count=rigidEx.GoldCount;
		dispcount.text=""+count;
	
	}
}

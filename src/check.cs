/*
 * Handles a click that starts scene 1 for the selected car if that car is unlocked, and otherwise
 * shows a warning texture for about 1.5 seconds. Each physics step, FixedUpdate copies the unlock
 * flags from PlayersCarDecision and the selection from rotate.carSelection, and advances the timer
 * that hides the warning.
 */
using UnityEngine;
public class check : MonoBehaviour {

public GUITexture Warning;
	bool NoObjection2,NoObjection3,NoObjection4;
	int SelectedCarInSelection;
	float locTymer;

void Start()	{
	
	Warning.gameObject.SetActive(false);
	
	}


void FixedUpdate () {
	NoObjection2=PlayersCarDecision.unlocked2;
	NoObjection3=PlayersCarDecision.unlocked3;
	NoObjection4=PlayersCarDecision.unlocked4;
	SelectedCarInSelection=rotate.carSelection;
	
	locTymer+=Time.deltaTime;
	
	if(locTymer>1.5f)
	{
		Warning.gameObject.SetActive(false);
	}
	
	}
	
	void OnMouseDown()
	{
		
		// Car 1 loads without any unlock check, and a selection outside 1 to 4 does nothing.
		if(SelectedCarInSelection==1)
		{
			Application.LoadLevel(1);
		}
		else
		if(SelectedCarInSelection==2)
		{
			if(NoObjection2)
			{
				Application.LoadLevel(1);
			}
			else
			{
				Timer();
			}
		}
		
		else
		if(SelectedCarInSelection==3)
		{
			if(NoObjection3)
			{
				Application.LoadLevel(1);
			}
			else
			{
				Timer();
			}
		}
		
		else
		if(SelectedCarInSelection==4)
		{
			if(NoObjection4)
			{
				Application.LoadLevel(1);
			}
			else
			{
				Timer();
			}
		}
	}
	
	void Timer()
	{
		// A zero timer keeps the warning visible until FixedUpdate counts past 1.5 seconds again.
		locTymer=0;
		
		Warning.gameObject.SetActive(true);
	}
}

using UnityEngine;

/// <summary>
/// Which of cars 2 to 4 are unlocked; check reads these before it starts the game. Nothing here
/// unlocks a car.
/// </summary>
public class PlayersCarDecision : MonoBehaviour {
	
	public static bool unlocked2, unlocked3, unlocked4;
}

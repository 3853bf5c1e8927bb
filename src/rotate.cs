using UnityEngine;

/// <summary>
/// The menu's car holder. It keeps the car chosen with leftArrow within cars 1 to 4 and shows that
/// car's model alone.
/// </summary>
public class rotate : MonoBehaviour {
	
	public static int carSelection=1; // car 1 until the arrow is clicked
	public GameObject[] cars; // the four car models, car 1 first
	
	public void CarActivationByLA(){
		// Below car 1 the choice wraps round to car 4.
		if(leftArrow.carSelect1<1){
			leftArrow.carSelect1=4;
		}
		carSelection=leftArrow.carSelect1;
		for(int i=0;i<cars.Length;i++){
			cars[i].SetActive(i==carSelection-1);
		}
	}
}

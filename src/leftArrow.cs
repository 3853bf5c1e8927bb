using UnityEngine;

/// <summary>
/// A click lowers the shared carSelect1 index and then has rotate refresh the shown car.
/// </summary>
public class leftArrow : MonoBehaviour {

	public static int carSelect1=5;
	public Transform holder;
	void OnMouseDown()
	{
		carSelect1--;
		holder.GetComponent<rotate>().CarActivationByLA();
	}
}

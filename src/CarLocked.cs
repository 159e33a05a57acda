/*
 * Per-car data read by CarList: a price, and a locked flag that starts true and is changed by
 * Unlocked and Locked.
 */
using UnityEngine;

public class CarLocked : MonoBehaviour {

	public int price;
	public bool carLocked = true;

	public void Unlocked()
	{
		carLocked = false;
	}
	
	public void Locked()
	{
		carLocked = true;
	}
}

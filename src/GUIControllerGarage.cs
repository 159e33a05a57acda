using UnityEngine;

public class GUIControllerGarage : MonoBehaviour
{
	public GUIText buy;
	public GUIText select;

	public void CarLocked(int price)
	{
		buy.gameObject.SetActive(true);
		buy.text = "Buy " + price;
		select.gameObject.SetActive(false);
	}

	public void CarUnlocked()
	{
		buy.gameObject.SetActive(false);
		select.gameObject.SetActive(true);
	}
}

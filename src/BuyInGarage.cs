/*
 * Button that forwards its click to BuyCar on the assigned CarList.
 */
using UnityEngine;

public class BuyInGarage : Button1
{
	public CarList carList;

	public override void ButtonClick ()
	{
		carList.BuyCar();
	}
}

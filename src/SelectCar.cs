/*
 * Garage button whose Action, chosen in the inspector, steps to the next or previous car or
 * confirms the current one on the CarList found by name in Awake.
 */
using UnityEngine;

public class SelectCar : Button1
{
	public Action action;
	public enum Action : int{Next,Prev,Select}
	private Transform carListT;
	private CarList carList;

	void Awake ()
	{
		InitGO();
		if(carListT){
			carList = carListT.gameObject.GetComponent<CarList>();
		}
	}

	void InitGO()
	{
		try{
			// If no object is named CarList, the lookup throws and is logged, and carList stays
			// null.
			carListT = GameObject.Find("CarList").transform;
		}catch{
			Debug.LogWarning("GameObject CarList not found. This is NO GOOD !");
		}
	}
	
	public override void ButtonClick ()
	{
		switch(action){
		case Action.Next:
			carList.NextCar();
			break;
		case Action.Prev:
			carList.PrevCar();
			break;
		case Action.Select:
			carList.ChooseCar();
			break;
		}
	}
}

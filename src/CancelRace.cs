/*
 * Button that forwards its click to CancelRace on the assigned Missions component.
 */
using UnityEngine;

public class CancelRace : Button1
{
	public Missions missions;
	public override void ButtonClick ()
	{
		missions.CancelRace();
	}
}

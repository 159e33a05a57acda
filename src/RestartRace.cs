/*
 * Button that forwards its click to RestartRace on the assigned Missions component.
 */
using UnityEngine;

public class RestartRace : Button1
{
	public Missions missions;
	public override void ButtonClick ()
	{
		missions.RestartRace();
	}
}

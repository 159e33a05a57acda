/*
 * Button that calls ShowMission on the assigned Missions component and then deactivates its own
 * object.
 */
using UnityEngine;

public class StartMission : Button1
{
	public Missions missions;

	public override void ButtonClick ()
	{
		missions.ShowMission();
		gameObject.SetActive(false);
	}
}

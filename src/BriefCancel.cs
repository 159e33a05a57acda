/*
 * Button that aborts the current mission by forwarding its click to the assigned Missions
 * component.
 */
using UnityEngine;

public class BriefCancel : Button1
{
	public Missions missions;
	public override void ButtonClick ()
	{
		missions.AbortMission();
	}
}

/*
 * Button that forwards its click to StartMission on the assigned Missions component.
 */
using UnityEngine;

public class BriefOk : Button1
{
	public Missions missions;
	public override void ButtonClick(){
		missions.StartMission();
	}
}

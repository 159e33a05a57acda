/*
 * Finish line that ends the race only when every checkpoint has been passed in order.
 * CheckpointTrigger calls SetCheckPointState with its id, and when an object tagged CarCollider
 * enters with all flags set, RaceOver is sent to the GUIController object. With an empty
 * checkpoint array, every entry counts as complete.
 */
using UnityEngine;

public class FinishTrigger : MonoBehaviour
{
	public bool[] checkpoint;

	private Transform guiControllerT;
	
	void Start ()
	{
		InitGO();
	}

	void InitGO()
	{
		try{
			guiControllerT = GameObject.Find("GUIController").transform;
		}catch{
			Debug.LogWarning("GameObject GUIController not found. This is NO GOOD !");
		}
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag=="CarCollider" && AllCheckPointsChecked()){
			guiControllerT.gameObject.SendMessage("RaceOver");
		}
	}

	bool AllCheckPointsChecked()
	{
		int goodPoint = 0;
		foreach(bool passed in checkpoint){
			if(passed){
				goodPoint += 1;
			}
		}
		return goodPoint==checkpoint.Length;
	}

	public void SetCheckPointState(int _id)
	{
		// Id 0 is always accepted, and a higher id is set only if the one before it is set. For
		// example, passing 0 then 2 leaves 2 unset until 1 is passed and 2 is passed again.
		// Out-of-range ids are ignored.
		if(_id == 0){
			checkpoint[_id] = true;
		}else if(_id>0 && _id < checkpoint.Length){
			if(checkpoint[_id-1]){
			checkpoint[_id] = true;
			}else{
				return;
			}
		}
	}
}

/*
 * Reports this checkpoint's id to the FinishTrigger on the object named Finish when an object
 * tagged CarCollider enters; if Finish was not found, entries are ignored.
 */
using UnityEngine;

public class CheckpointTrigger : MonoBehaviour
{
	public int id;
	private Transform finishT;

	void Start ()
	{
		InitGO();
	}

	void InitGO()
	{
		try{
			finishT = GameObject.Find("Finish").transform;
		}catch{
			Debug.LogWarning("GameObject Finish not found. This is NO GOOD !");
		}
	}


	void OnTriggerEnter (Collider other) {
		if(other.tag=="CarCollider" && finishT){
			finishT.gameObject.GetComponent<FinishTrigger>().SetCheckPointState(id);
		}
	}
}

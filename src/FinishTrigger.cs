using UnityEngine;

public class FinishTrigger : MonoBehaviour
{
	public bool[] checkpoint;

	private Transform guiController;
	
	void Start ()
	{
		InitGO();
	}

	void InitGO()
	{
		try{
			guiController = GameObject.Find("GUIController").transform;
		}catch{
			Debug.LogWarning("GameObject GUIController not found. This is NO GOOD !");
		}
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag=="CarCollider" && AllCheckPointsChecked()){
			guiController.gameObject.SendMessage("RaceOver");
		}
	}

	bool AllCheckPointsChecked()
	{
		bool allPoints = false;
		int goodPoint = 0;
		foreach(bool T in checkpoint){
			if(T){
				goodPoint += 1;
			}
		}
		if(goodPoint==checkpoint.Length){
			allPoints=true;
		}
		return allPoints;
	}

	public void SetCheckPointState(int _id)
	{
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

/*
 * Tracks collectibles under this object for a mission. Awake counts children tagged Stuff.
 * OnEnable resets the found count, reactivates and re-shows every child, and reports the total to
 * Missions. Each pickup calls GoldFind through SendMessage, and once the found count reaches the
 * total, MissionComplete runs one second later.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour
{
	private int goldCount;
	private int goldFinded;
	private Missions missions;
	
	void Awake ()
	{
		// Awake runs before OnEnable, so missions is already looked up when OnEnable reports the
		// count.
		InitGO();
		foreach(Transform T in transform)
		{
			if(T.tag == "Stuff"){
				goldCount++;
			}
		}
	}

	void OnEnable()
	{
		goldFinded = 0;
		foreach(Transform T in transform)
		{
			T.gameObject.SetActive(true);
			if(T.gameObject.GetComponent<MeshRenderer>()){
				T.gameObject.GetComponent<MeshRenderer>().enabled = true;
			}
			if(T.gameObject.GetComponent<Collider>()){
				T.gameObject.GetComponent<Collider>().enabled = true;
			}			
		}
		if(missions){
			missions.SetGoldCount(goldCount);
		}
	}

	void InitGO()
	{
		try{
			missions = GameObject.Find("Missions").GetComponent<Missions>();
		}catch{
			Debug.LogWarning("GameObject Missions not found. This is NO GOOD !");
		}
	}

	public void GoldFind()
	{
		goldFinded++;
		if(missions){
			missions.GoldFinded();
			// Compared with ==, so with 5 tagged children, only the fifth call schedules Complete.
			if(goldFinded == goldCount)
			{
				Invoke ("Complete",1);
			}
		}
	}

	void Complete()
	{
		missions.MissionComplete();
	}
}

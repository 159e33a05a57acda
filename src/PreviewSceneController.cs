using UnityEngine;

public class PreviewSceneController : MonoBehaviour
{
	public string levelName;
	public float previewTime = 3f;
	private bool waitAds;
	private bool previewEnd;

	void Start ()
	{
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.Preview);
		}
		Invoke("PreviewEnd", previewTime);
	}

	void PreviewEnd()
	{
		previewEnd = true;
		if(!waitAds){
			Application.LoadLevel(levelName);
		}
	}

	public void WaitAds(bool wait)
	{
		waitAds = wait;
		if(!waitAds && previewEnd){
			Application.LoadLevel(levelName);
		}
	}
}

using UnityEngine;

/// <summary>
/// Entering this scene runs the Quit flow, which shows an ad if enabled and then exits.
/// </summary>
public class AdsUnityStart : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		if(AdsManager.Instance){
			AdsManager.Instance.ShowAds(Location.Quit);
		}
	}
}

/*
 * Purchase button for the remove_ads product through GoogleIAB; it deactivates itself in Start
 * when AdsManager already reports ads as disabled.
 */
using UnityEngine;

public class RemoveAds : Button1
{
	public override void Start ()
	{
		base.Start();
		if((AdsManager.Instance) && (AdsManager.Instance.adsDisable)){
			gameObject.SetActive(false);
		}
	}

	public override void ButtonClick ()
	{
		GoogleIAB.Instance().Purchase("remove_ads");
	}
}

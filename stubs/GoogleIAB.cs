// Stand-in for the GoogleIAB billing plug-in, which is not here: no purchase is ever paid.
// Only a test's own call may set answerPaid; then, as the plug-in's success callback would, ads go off.
using UnityEngine;

public class GoogleIAB
{
	static GoogleIAB instance = new GoogleIAB();
	public static bool answerPaid;

	public static GoogleIAB Instance () { return instance; }

	public void Purchase (string sku)
	{
		if(!answerPaid){
			Debug.Log("GoogleIAB: purchase of " + sku + " was not paid");
			return;
		}
		AdsManager.Instance.SetAdsStateOff();
	}
}

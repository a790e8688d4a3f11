// Stand-in for the game's front to its ad network, a service that is not rebuilt here: each call
// prints one line instead of loading or showing an ad.
using UnityEngine;

public class AdsManager : Singleton<AdsManager>
{
	public void ShowAdTobox5(string placement)
	{
		Debug.Log("ad shown for tobox 5" + placement);
	}

	public void RefreshAds()
	{
		Debug.Log("ads refreshed");
	}
}

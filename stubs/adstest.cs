// Stand-in for the ad service: counts and logs the ads asked for; it reaches no network.
using UnityEngine;

public class adstest {
	public static adstest Instance = new adstest ();
	public int startAds;

	public void Show_startApp () {
		startAds++;
		Debug.Log ("start ad asked for");
	}
}

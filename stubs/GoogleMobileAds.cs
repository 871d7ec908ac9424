// Stand-in for the banner ad plug-in: showing and hiding the banner only log.
using UnityEngine;

public class GoogleMobileAds
{
	public static void ShowBanner()
	{
		Debug.Log("Ad: banner shown");
	}

	public static void HideBanner()
	{
		Debug.Log("Ad: banner hidden");
	}
}

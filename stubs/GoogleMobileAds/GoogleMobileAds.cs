// Stand-in for the Google Mobile Ads plug-in: there is no ad network. The types that
// src/GoogleMobileAds names are empty, and the ad script only writes a line where an interstitial
// would show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial()
	{
		Debug.Log("An interstitial ad would show here.");
	}

	public void ShowInterstitialOther()
	{
		Debug.Log("Another interstitial ad would show here.");
	}
}

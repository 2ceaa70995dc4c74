// Stand-in for the ad network, not rebuilt: it shows no ad; it keeps and prints each ad asked for.
using System;
using System.Collections.Generic;

public class GoogleMobileAdsDemoScript
{
	public static GoogleMobileAdsDemoScript Inst = new GoogleMobileAdsDemoScript();

	public readonly List<string> askedAds = new List<string>();

	public void ShowRewardBasedVideo()
	{
		Ask("rewarded video");
	}

	public void ShowInterstitial()
	{
		Ask("interstitial");
	}

	void Ask(string ad)
	{
		askedAds.Add(ad);
		Console.WriteLine("Ads: " + ad + " asked for");
	}
}

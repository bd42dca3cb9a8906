// A plain stand-in for the ad plug-in, which can't be had here: it shows no ad and only prints what it was asked to do.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool value)
	{
		Console.WriteLine("Ad stand-in: asked to load an interstitial ad (" + value + ")");
	}

	public void ShowInterstitialAd()
	{
		Console.WriteLine("Ad stand-in: asked to show an interstitial ad; none is shown");
	}
}

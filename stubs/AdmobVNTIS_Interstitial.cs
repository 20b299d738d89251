// Stand-in for the AdMob interstitial ad plug-in, an ad service that can't be had here: it shows
// no ad, and only says that one would be shown.
using System;

public class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately()
	{
		Console.WriteLine("Interstitial ad");
	}
}

// Stand-in for the ad plug-in (an ad service, not rebuilt): it shows nothing, keeps whether the
// banner and each interstitial show, and prints a line when one changes.
using System;

public class AdsManager
{
	static AdsManager shared = new AdsManager();
	public bool banner;
	public bool heyzap;
	public bool leadbolt;
	public bool admob;
	
	public static AdsManager SharedObject() => shared;
	
	static void Set(ref bool shown, bool value, string ad)
	{
		if (shown != value)
			Console.WriteLine((value ? "show " : "hide ") + ad);
		shown = value;
	}
	
	public void ShowBanner()
	{
		Set(ref banner, true, "banner");
	}
	
	public void HideBanner()
	{
		Set(ref banner, false, "banner");
	}
	
	public void ShowHeyzapInterstitial()
	{
		Set(ref heyzap, true, "Heyzap interstitial");
	}
	
	public void HideHeyzapInterstitial()
	{
		Set(ref heyzap, false, "Heyzap interstitial");
	}
	
	public void ShowLeadboltInterstitial()
	{
		Set(ref leadbolt, true, "Leadbolt interstitial");
	}
	
	public void HideLeadboltInterstitial()
	{
		Set(ref leadbolt, false, "Leadbolt interstitial");
	}
	
	public void HideAdmobInterstitial()
	{
		Set(ref admob, false, "AdMob interstitial");
	}
}

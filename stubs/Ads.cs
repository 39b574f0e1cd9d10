// Stand-ins for the ad services (not the services themselves): StartApp, Unity Ads, AdMob and the
// Google Mobile Ads types that the plug-in files in src/ name. They only print what was asked.
using System;
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init() { Engine.Print("ad StartApp init"); }
		public static void loadAd() { Engine.Print("ad StartApp load"); }
		public static void showAd() { Engine.Print("ad StartApp show"); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string appId, bool testMode) { Engine.Print("ad Unity init " + appId); }
		public static void Show() { Engine.Print("ad Unity show"); }
	}
}

/// <summary>Setting showInterstitial to true shows an interstitial ad.</summary>
public static class Admob
{
	public static bool showInterstitial
	{
		set
		{
			if (value)
				Engine.Print("ad AdMob interstitial");
		}
	}
}

namespace GoogleMobileAds.Api
{
	// Named by the plug-in's client interfaces; nothing calls a member of them.
	public sealed class AdRequest { }
	public sealed class AdSize { }
	public sealed class AdFailedToLoadEventArgs : EventArgs { }
	public sealed class CustomNativeEventArgs : EventArgs { }
}

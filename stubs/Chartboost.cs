// Stand-in for the Chartboost ad plug-in: an interstitial is cached only while the device is
// online, and showing one prints it and uses it up.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		public readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		static bool autoCacheAds;
		// What the last showInterstitial showed, or that none was cached.
		public static string lastResult;

		public static void cacheInterstitial(CBLocation location)
		{
			if (Application.internetReachability != NetworkReachability.NotReachable)
			{
				cached.Add(location);
			}
		}

		public static void showInterstitial(CBLocation location)
		{
			lastResult = cached.Remove(location) ? "interstitial shown at " + location.name : "no interstitial cached at " + location.name;
			Console.WriteLine("Chartboost: " + lastResult);
			if (autoCacheAds)
			{
				cacheInterstitial(location);
			}
		}

		public static void setAutoCacheAds(bool autoCache)
		{
			autoCacheAds = autoCache;
		}

		// The plug-in starts anew with the app.
		public static void Reset()
		{
			cached.Clear();
			autoCacheAds = false;
			lastResult = null;
		}
	}
}

// Stand-in for the AdColony ad plug-in: a video "plays" by printing a line, while the device is
// online, for a zone that was configured. No rewarded (V4VC) view is played here.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	static readonly HashSet<string> zones = new HashSet<string>();
	// The zone of the last video played.
	public static string lastVideoZone;

	public static Action<bool, string, int> OnV4VCResult;
	public static Action<bool, string> OnAdAvailabilityChange;
	public static Action<bool> OnVideoFinished;

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		zones.UnionWith(zoneIds);
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return zones.Contains(zoneId) && Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static void ShowVideoAd(string zoneId)
	{
		lastVideoZone = zoneId;
		Console.WriteLine("AdColony: video of zone " + zoneId + " plays");
		if (OnVideoFinished != null) OnVideoFinished(true);
		if (OnAdAvailabilityChange != null) OnAdAvailabilityChange(IsVideoAvailable(zoneId), zoneId);
	}

	// The plug-in starts anew with the app.
	public static void Reset()
	{
		zones.Clear();
		lastVideoZone = null;
		OnV4VCResult = null;
		OnAdAvailabilityChange = null;
		OnVideoFinished = null;
	}
}

// Stand-in for the Vungle ads plug-in, an ad service that can't run here: no ad is available until
// the host loads one; a play records its options and uses the ad up.
using System.Collections.Generic;

public static class Vungle {
	/// <summary>Stand-in only: whether an ad is loaded, set by the host.</summary>
	public static bool adLoaded;
	/// <summary>Stand-in only: the options of each ad played, in order.</summary>
	public static readonly List<Dictionary<string, object>> played = new List<Dictionary<string, object>>();

	/// <summary>Nothing to connect to here.</summary>
	public static void init(string androidAppId, string iosAppId, string windowsAppId) { }

	public static bool isAdvertAvailable() { return adLoaded; }

	public static void playAdWithOptions(Dictionary<string, object> options) {
		if (!adLoaded)
			return;
		adLoaded = false;
		played.Add(options);
	}
}

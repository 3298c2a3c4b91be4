// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't run here: no ad is
// ready until the host loads one for a zone; Show plays that zone's ad, records it and uses it up.
using System.Collections.Generic;

namespace UnityEngine.Advertisements {

	public class ShowOptions { }

	public static class Advertisement {
		/// <summary>Stand-in only: the zones that have an ad loaded, filled by the host.</summary>
		public static readonly HashSet<string> loaded = new HashSet<string>();
		/// <summary>Stand-in only: the zones whose ads were shown, in order.</summary>
		public static readonly List<string> shown = new List<string>();

		public static bool IsReady(string zoneId) { return loaded.Contains(zoneId); }

		public static void Show(string zoneId, ShowOptions options) {
			if (loaded.Remove(zoneId))
				shown.Add(zoneId);
		}
	}
}

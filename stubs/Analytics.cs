// Stand-in for the analytics plug-in's entry point: each hit is recorded and printed; nothing is
// sent over the network.
using System;
using System.Collections.Generic;

public class Analytics {
	public static readonly Analytics gua = new Analytics();

	/// <summary>Stand-in only: the hits sent, as "category/action/label/value".</summary>
	public readonly List<string> hits = new List<string>();

	public void sendEventHit(string eventCategory, string eventAction, string eventLabel, long eventValue) {
		string hit = eventCategory + "/" + eventAction + "/" + eventLabel + "/" + eventValue;
		hits.Add(hit);
		Console.WriteLine("Analytics hit " + hit);
	}
}

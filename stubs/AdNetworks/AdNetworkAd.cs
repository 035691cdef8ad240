// Stand-in for the SDKs of the ad networks AdBuddiz, Unity Ads, AdColony, AppBrain and Vungle. No
// line of src/ names those SDKs, so this is none of them: it is one small plain ad network that the
// five scripts (AdBuddizScript, UnityAdsScript, AdColonyScript, AppBrainScript, VungleScript) share,
// written from what they need of a network: loading an ad of one kind, telling when it has loaded or
// why it has not, showing the loaded one and telling when it is closed. An ad loads at once; a shown
// ad plays to its end and closes at once. By default every network has an ad to give.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AdNetworks
{
	public class AdNetworkAd
	{
		/// <summary>The reason a load fails when the network has no ad to give.</summary>
		public const string noFill = "No fill";

		/// <summary>
		/// Names of the networks that have nothing ready: their loads fail with noFill. Only tests
		/// fill it.
		/// </summary>
		public static readonly HashSet<string> networksWithNothingReady = new HashSet<string>();

		/// <summary>Every ad shown, as "network kind", in the order shown.</summary>
		public static readonly List<string> shownAds = new List<string>();

		readonly string network;
		readonly string kind;
		bool loaded;

		public AdNetworkAd(string network, string kind)
		{
			this.network = network;
			this.kind = kind;
		}

		public void load(Action onLoaded, Action<string> onFailedToLoad)
		{
			if (networksWithNothingReady.Contains(network)) {
				loaded = false;
				onFailedToLoad(noFill);
				return;
			}
			loaded = true;
			onLoaded();
		}

		/// <summary>Shows the loaded ad, which closes at once; nothing when none is loaded.</summary>
		public void show(Action onClosed)
		{
			if (!loaded)
				return;
			loaded = false;
			shownAds.Add(network + " " + kind);
			Debug.Log(network + ": " + kind + " shown and closed");
			onClosed();
		}
	}
}

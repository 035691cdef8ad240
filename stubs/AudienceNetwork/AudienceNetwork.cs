// Stand-in for Facebook's Audience Network (AudienceNetwork.InterstitialAd), written from its
// caller FacebookAdsScript. LoadAd loads at once and calls InterstitialAdDidLoad; Show shows the
// ad, which logs its impression and is closed at once, calling InterstitialAdDidClose.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd
	{
		readonly string placementId;
		GameObject registeredObject;
		bool loaded;

		public Action InterstitialAdDidLoad;
		public Action<string> InterstitialAdDidFailWithError;
		public Action InterstitialAdWillLogImpression;
		public Action InterstitialAdDidClick;
		public Action InterstitialAdDidClose;

		public InterstitialAd(string placementId)
		{
			this.placementId = placementId;
		}

		public void Register(GameObject gameObject)
		{
			registeredObject = gameObject;
		}

		public void LoadAd()
		{
			loaded = true;
			Debug.Log("Audience Network: interstitial " + placementId + " loaded");
			if (InterstitialAdDidLoad != null)
				InterstitialAdDidLoad();
		}

		public bool Show()
		{
			if (!loaded)
				return false;
			loaded = false;
			Debug.Log("Audience Network: interstitial " + placementId + " shown over "
				+ (registeredObject != null ? registeredObject.name : "nothing") + " and closed");
			if (InterstitialAdWillLogImpression != null)
				InterstitialAdWillLogImpression();
			if (InterstitialAdDidClose != null)
				InterstitialAdDidClose();
			return true;
		}
	}
}

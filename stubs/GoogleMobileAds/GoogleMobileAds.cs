// Stand-in for AdMob (GoogleMobileAds.Api), written from its caller GoogleMobileAdsScript. A
// requested ad loads at once and raises OnAdLoaded; a banner shows and hides; showing an
// interstitial raises OnAdOpening and then OnAdClosed, as the ad is closed at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public static readonly AdSize IABBanner = new AdSize(468, 60);

		readonly int width;
		readonly int height;

		AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return width + "x" + height;
		}
	}

	public class AdRequest
	{
		readonly List<string> keywords;

		AdRequest(List<string> keywords)
		{
			this.keywords = keywords;
		}

		public class Builder
		{
			readonly List<string> keywords = new List<string>();

			public Builder AddKeyword(string keyword)
			{
				keywords.Add(keyword);
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest(new List<string>(keywords));
			}
		}

		public override string ToString()
		{
			return string.Join(", ", keywords.ToArray());
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;
		bool loaded;
		bool destroyed;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			if (destroyed)
				return;
			loaded = true;
			Debug.Log("AdMob: banner " + adUnitId + " " + size + " loaded for " + request);
			if (OnAdLoaded != null)
				OnAdLoaded(this, EventArgs.Empty);
		}

		public void Show()
		{
			if (loaded && !destroyed)
				Debug.Log("AdMob: banner shown at " + position);
		}

		public void Hide()
		{
			if (loaded && !destroyed)
				Debug.Log("AdMob: banner hidden");
		}

		public void Destroy()
		{
			destroyed = true;
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		bool destroyed;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			if (destroyed)
				return;
			loaded = true;
			Debug.Log("AdMob: interstitial " + adUnitId + " loaded for " + request);
			if (OnAdLoaded != null)
				OnAdLoaded(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded && !destroyed;
		}

		public void Show()
		{
			if (!IsLoaded())
				return;
			loaded = false;
			Debug.Log("AdMob: interstitial " + adUnitId + " shown and closed");
			if (OnAdOpening != null)
				OnAdOpening(this, EventArgs.Empty);
			if (OnAdClosed != null)
				OnAdClosed(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			destroyed = true;
		}
	}
}

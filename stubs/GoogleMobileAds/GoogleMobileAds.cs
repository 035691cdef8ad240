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

	/// <summary>What a banner and an interstitial share: the events, loading and destroying.</summary>
	public abstract class Ad
	{
		readonly string description;
		protected bool loaded;
		protected bool destroyed;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		protected Ad(string description)
		{
			this.description = description;
		}

		/// <summary>
		/// OnAdLoaded is raised before LoadAd returns, and OnAdFailedToLoad is never raised. AdMob
		/// answers a request later and can fail it, for example with no fill.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			if (destroyed)
				return;
			loaded = true;
			Debug.Log("AdMob: " + description + " loaded for " + request);
			if (OnAdLoaded != null)
				OnAdLoaded(this, EventArgs.Empty);
		}

		/// <summary>Shown and closed at once.</summary>
		protected void showAndClose()
		{
			Debug.Log("AdMob: " + description + " shown and closed");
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

	public class BannerView : Ad
	{
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) : base("banner " + adUnitId + " " + size)
		{
			this.position = position;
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
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base("interstitial " + adUnitId)
		{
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
			// An AdMob interstitial stays open until the user closes it. Here, OnAdClosed follows
			// OnAdOpening within Show.
			showAndClose();
		}
	}
}

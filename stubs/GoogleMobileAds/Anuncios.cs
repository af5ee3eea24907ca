// Stand-in for the ad service's plug-in (GoogleMobileAds.Api): no ad network is reached. LoadAd
// serves a blank ad at once; an interstitial can be shown once, and is closed as soon as it opens.
// Each show prints a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Top
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	/// <summary>What the banner and the interstitial share: their events and loading.</summary>
	public abstract class Ad
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		protected bool loaded;

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (AdLoaded != null)
				AdLoaded(this, EventArgs.Empty);
		}

		/// <summary>The ad opens and is closed at once.</summary>
		protected void OpenAndClose()
		{
			AdOpened?.Invoke(this, EventArgs.Empty);
			AdClosing?.Invoke(this, EventArgs.Empty);
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void Show()
		{
			Debug.Log("[ad] banner shown");
		}

		public void Hide()
		{
			Debug.Log("[ad] banner hidden");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId)
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("[ad] interstitial shown");
			OpenAndClose();
		}
	}
}

// Stand-in for the ad network's Unity SDK (MaxSdkBase, MaxSdk): no ad is fetched or shown.
// Loading a rewarded ad succeeds for a non-empty ad unit id and fails with an error code for an
// empty one; showing a loaded one reports displayed, a reward and hidden; banners are kept per
// ad unit id so that a run can read their state.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MaxSdkBase
{
	public struct Reward
	{
		public string Label;
		public int Amount;

		public override string ToString() => Amount + " " + Label;
	}

	public enum BannerPosition { TopCenter, BottomCenter }
}

public class MaxSdk : MaxSdkBase
{
	public const int ErrorCodeNoFill = 204;

	public class Banner
	{
		public BannerPosition Position;
		public Color BackgroundColor;
		public bool Shown;
	}

	public static readonly Dictionary<string, Banner> Banners = new Dictionary<string, Banner>();
	static readonly HashSet<string> _LoadedRewardedAds = new HashSet<string>();

	public static event Action<string> OnRewardedAdLoadedEvent;
	public static event Action<string, int> OnRewardedAdLoadFailedEvent;
	public static event Action<string> OnRewardedAdDisplayedEvent;
	public static event Action<string> OnRewardedAdClickedEvent;
	public static event Action<string> OnRewardedAdHiddenEvent;
	public static event Action<string, int> OnRewardedAdFailedToDisplayEvent;
	public static event Action<string, Reward> OnRewardedAdReceivedRewardEvent;
	public static event Action<string> OnBannerAdLoadedEvent;

	public static void LoadRewardedAd(string adUnitId)
	{
		if (string.IsNullOrEmpty(adUnitId))
		{
			OnRewardedAdLoadFailedEvent?.Invoke(adUnitId, ErrorCodeNoFill);
			return;
		}
		_LoadedRewardedAds.Add(adUnitId);
		OnRewardedAdLoadedEvent?.Invoke(adUnitId);
	}

	public static void ShowRewardedAd(string adUnitId)
	{
		if (!_LoadedRewardedAds.Remove(adUnitId))
		{
			OnRewardedAdFailedToDisplayEvent?.Invoke(adUnitId, ErrorCodeNoFill);
			return;
		}
		OnRewardedAdDisplayedEvent?.Invoke(adUnitId);
		OnRewardedAdReceivedRewardEvent?.Invoke(adUnitId, new Reward { Label = "reward", Amount = 1 });
		OnRewardedAdHiddenEvent?.Invoke(adUnitId);
	}

	public static void CreateBanner(string adUnitId, BannerPosition bannerPosition)
	{
		Banners[adUnitId] = new Banner { Position = bannerPosition };
		if (!string.IsNullOrEmpty(adUnitId))
			OnBannerAdLoadedEvent?.Invoke(adUnitId);
	}

	public static void ShowBanner(string adUnitId) => Banners[adUnitId].Shown = true;

	public static void HideBanner(string adUnitId) => Banners[adUnitId].Shown = false;

	public static void DestroyBanner(string adUnitId) => Banners.Remove(adUnitId);

	public static void SetBannerBackgroundColor(string adUnitId, Color color) => Banners[adUnitId].BackgroundColor = color;
}

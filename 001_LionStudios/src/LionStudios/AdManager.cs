/*
 * Groups ad entry points by format. The Interstitial and Rewarded members and the nested request
 * classes are marked Obsolete with the error flag set, so any call to them fails to compile, and
 * their bodies are empty. Banner is the part that still works. It creates the AppLovin MAX banner
 * for the configured unit on the first Show and records creation in _Created and load state in
 * IsAdReady. Destroy clears both, so the next Show creates the banner again.
 */
using System;
using UnityEngine;

namespace LionStudios
{
	public static class AdManager
	{
		public sealed class Interstitial
		{
			[Obsolete("Method is deprecated, please use \"AdManager.Interstitial.Load(LoadCallbackRequest loadCallbackRequest)\".", true)]
			public static void Load(LionStudios.Ads.LoadCallbackRequest loadCallbackRequest = null)
			{
			}

			[Obsolete("Method is deprecated, please use \"AdManager.Interstitial.ShowAd(ShowAdRequest request, int level = -1)\".", true)]
			public static void Show(LionStudios.Ads.ShowAdRequest request = null, int level = -1)
			{
			}

			[Obsolete("Method is deprecated, please use \"AdManager.Interstitial.IsAdReady\".", true)]
			public static bool IsAdReady { get; }
		}

		public sealed class Rewarded
		{
			[Obsolete("Method is deprecated, please use \"AdManager.Rewarded.Load(LoadCallbackRequest loadCallbackRequest)\".", true)]
			public static void Load(LionStudios.Ads.LoadCallbackRequest loadCallbackRequest = null)
			{
			}

			[Obsolete("Method is deprecated, please use \"AdManager.Rewarded.ShowAd(ShowAdRequest request, int level = -1)\".", true)]
			public static void Show(LionStudios.Ads.ShowAdRequest request = null, int level = -1)
			{
			}

			[Obsolete("Method is deprecated, please use \"AdManager.Rewarded.IsAdReady\".", true)]
			public static bool IsAdReady { get; }
		}
		
		[Obsolete("Class is deprecated, please use \"LoadCallbackRequest\"", true)]
		public class LoadCallbackRequest: LionStudios.Ads.LoadCallbackRequest
		{
		}
		
		[Obsolete("Class is deprecated, please use \"ShowAdRequest\"", true)]
		public class ShowAdRequest: LionStudios.Ads.ShowAdRequest
		{
		}
		
		public sealed class Banner
		{
			[Obsolete("Method is deprecated, please use \"AdManager.Banner.Create(BannerPosition bannerPosition,  LoadCallbackRequest loadCallbackRequest = null)\".", true)]
			public static void Create(MaxSdkBase.BannerPosition bannerPosition = MaxSdkBase.BannerPosition.BottomCenter, AdManager.LoadCallbackRequest loadCallbackRequest = null)
			{
			}

			/// <summary>
			/// Set by the first Show that passes the remote-config check and cleared by Destroy, so
			/// the banner is not created again on every Show.
			/// </summary>
			static bool _Created;

			/// <summary>
			/// Unlike Create, these banner members carry no Obsolete attribute and still compile
			/// when called; they pass on to the ad network.
			/// </summary>
			public static void Destroy() {
				MaxSdk.DestroyBanner(LionSettings.AppLovin.BannerAdUnitId);
				_Created = false;
				IsAdReady = false;
			}

			/// <summary>
			/// Creates the banner once, at the bottom, then shows it, unless remote config disables banners.
			/// </summary>
			public static void Show(LionStudios.Ads.ShowAdRequest request = null)
			{
				if (LionSettings.RemoteConfig.BannersDisabled)
					return;
				string adUnitId = LionSettings.AppLovin.BannerAdUnitId;
				if (!_Created)
				{
					_Created = true;
					// Removing the handler before adding it keeps a single OnLoaded subscription
					// when Show creates the banner again after a Destroy.
					MaxSdk.OnBannerAdLoadedEvent -= OnLoaded;
					MaxSdk.OnBannerAdLoadedEvent += OnLoaded;
					// The banner is placed at bottom center, and the settings background color is
					// applied right after each creation.
					MaxSdk.CreateBanner(adUnitId, MaxSdkBase.BannerPosition.BottomCenter);
					SetBannerBackgroundColor(LionSettings.AppLovin.BannerAdBackgroundColor);
				}
				// ShowBanner is sent on every call that passes the remote-config check, including
				// calls where the banner already exists.
				MaxSdk.ShowBanner(adUnitId);
			}

			static void OnLoaded(string adUnitId)
			{
				// Any banner load event sets this flag, whatever unit id it reports.
				IsAdReady = true;
			}

			public static void Hide()
			{
				// Hides without destroying, so _Created and IsAdReady keep their values and a
				// later Show only shows the banner again.
				MaxSdk.HideBanner(LionSettings.AppLovin.BannerAdUnitId);
			}

			/// <summary>
			/// Whether the banner has loaded.
			/// </summary>
			public static bool IsAdReady { get; private set; }

			/// <summary>
			/// Passes the color to MAX for the configured banner unit; Show calls this once after
			/// each creation.
			/// </summary>
			public static void SetBannerBackgroundColor(Color color)
			{
				MaxSdk.SetBannerBackgroundColor(LionSettings.AppLovin.BannerAdUnitId, color);
			}
		}
	}
}

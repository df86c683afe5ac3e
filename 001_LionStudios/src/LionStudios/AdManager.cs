using System;
using UnityEngine;

namespace LionStudios
{
	public static class AdManager
	{
		public sealed class Interstitial
		{
			/// <summary>
			/// Obsolete with error set to true, so any call site fails to compile; the member stays
			/// only so old references resolve to a clear message.
			/// </summary>
			[Obsolete("Method is deprecated, please use \"AdManager.Interstitial.Load(LoadCallbackRequest loadCallbackRequest)\".", true)]
			public static void Load(LionStudios.Ads.LoadCallbackRequest loadCallbackRequest = null)
			{
			}

			[Obsolete("Method is deprecated, please use \"AdManager.Interstitial.ShowAd(ShowAdRequest request, int level = -1)\".", true)]
			public static void Show(LionStudios.Ads.ShowAdRequest request = null, int level = -1)
			{
			}

			/// <summary>
			/// Error-level obsolete property: any read is a compile error, never a runtime value.
			/// </summary>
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
		
		/// <summary>
		/// Error-level obsolete subclass of the Ads request type: the old AdManager-qualified name
		/// still resolves, but any use fails to compile with a message.
		/// </summary>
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
			/// Unlike Create, these banner members carry no Obsolete attribute and still compile
			/// when called; their bodies are empty.
			/// </summary>
			public static void Destroy() {
			}

			public static void Show(LionStudios.Ads.ShowAdRequest request = null)
			{
			}

			public static void Hide()
			{
			}

			/// <summary>
			/// No setter is shown, so this always reads as false.
			/// </summary>
			public static bool IsAdReady { get; }

			public static void SetBannerBackgroundColor(Color color)
			{
			}
		}
	}
}

/*
 * Base for UI buttons that show an ad. On Start it connects the Button click to the subclass's
 * Show, builds one load-callback request and one show-callback request that point at the virtual
 * handlers below, and starts the first Load. Subclasses provide Load and Show and override only
 * the handlers they need, since the default handlers do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LionStudios
{
	[RequireComponent(typeof(Button))]
	public abstract class AdButton : MonoBehaviour
	{
		/// <summary>
		/// placement and level travel with the analytics events that subclasses send when
		/// sendAnalyticsEvents is set.
		/// </summary>
		public string placement;
		public int level;
		public bool sendAnalyticsEvents;

		protected LionStudios.Ads.LoadCallbackRequest _LoadRewardCallbacks;
		protected LionStudios.Ads.ShowAdRequest _ShowRewardCallbacks;
		protected Button _Button;

		protected abstract void Show();
		protected abstract void Load();

		protected virtual void Start()
		{
			_Button = GetComponent<Button>();
			_Button.onClick.AddListener(Show);
			// The requests are built before Load runs, so that Load can subscribe their delegates.
			CreateAdRequests();
			Load();
		}

		void CreateAdRequests()
		{
			_LoadRewardCallbacks = new LionStudios.Ads.LoadCallbackRequest { OnLoaded = OnLoaded, OnLoadedFailed = OnLoadedFailed };
			_ShowRewardCallbacks = new LionStudios.Ads.ShowAdRequest
			{
				OnDisplayed = OnDisplayed,
				OnClicked = OnClicked,
				OnClose = OnClose,
				OnFailedToDisplay = OnFailedToDisplay,
				OnReceivedReward = OnReceivedReward
			};
		}

		public virtual void OnLoaded(string adUnitId)
		{
		}

		public virtual void OnLoadedFailed(string adUnitId, int error)
		{
		}

		public virtual void OnDisplayed(string adUnitId)
		{
		}

		public virtual void OnClicked(string adUnitId)
		{
		}

		public virtual void OnClose(string adUnitId)
		{
		}

		public virtual void OnFailedToDisplay(string adUnitId, int error)
		{
		}

		public virtual void OnReceivedReward(string adUnitId, MaxSdkBase.Reward reward)
		{
		}
	}
}

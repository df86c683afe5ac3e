/*
 * Runs the rewarded video flow on AppLovin MAX. Load subscribes the load callbacks and requests an
 * ad. A click runs Show, which subscribes the display handlers, can send a show-request analytics
 * event, and shows the ad. Each handler can log analytics with placement and level, then forwards
 * to the callbacks built in AdButton. When the ad is hidden or fails to display, the handlers
 * unsubscribe and Load fetches the next ad.
 */
using UnityEngine;

namespace LionStudios
{
	/// <summary>
	/// A base button that shows a rewarded video ad.
	/// </summary>
	public abstract class RewardedAdButton : AdButton
	{
		protected sealed override void Load()
		{
			// Each -= before += keeps a single subscription, even though Load runs again after
			// every hide or failure.
			MaxSdk.OnRewardedAdLoadedEvent -= _LoadRewardCallbacks.OnLoaded;
			MaxSdk.OnRewardedAdLoadedEvent += _LoadRewardCallbacks.OnLoaded;
			MaxSdk.OnRewardedAdLoadFailedEvent -= _LoadRewardCallbacks.OnLoadedFailed;
			MaxSdk.OnRewardedAdLoadFailedEvent += _LoadRewardCallbacks.OnLoadedFailed;
			MaxSdk.LoadRewardedAd(LionSettings.AppLovin.RewardedAdUnitId);
		}

		protected sealed override void Show()
		{
			// The display handlers are attached on each Show and removed in StopListeningAndLoad.
			// They stay on the static MAX events only between a Show and the next hide or failure.
			MaxSdk.OnRewardedAdDisplayedEvent -= Displayed;
			MaxSdk.OnRewardedAdDisplayedEvent += Displayed;
			MaxSdk.OnRewardedAdClickedEvent -= Clicked;
			MaxSdk.OnRewardedAdClickedEvent += Clicked;
			MaxSdk.OnRewardedAdHiddenEvent -= Hidden;
			MaxSdk.OnRewardedAdHiddenEvent += Hidden;
			MaxSdk.OnRewardedAdFailedToDisplayEvent -= FailedToDisplay;
			MaxSdk.OnRewardedAdFailedToDisplayEvent += FailedToDisplay;
			MaxSdk.OnRewardedAdReceivedRewardEvent -= ReceivedReward;
			MaxSdk.OnRewardedAdReceivedRewardEvent += ReceivedReward;
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoShowRequest(placement, level);
			MaxSdk.ShowRewardedAd(LionSettings.AppLovin.RewardedAdUnitId);
		}

		void Displayed(string adUnitId)
		{
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoStart(placement, level);
			_ShowRewardCallbacks.OnDisplayed(adUnitId);
		}

		void Clicked(string adUnitId)
		{
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoClicked(placement, level);
			_ShowRewardCallbacks.OnClicked(adUnitId);
		}

		void Hidden(string adUnitId)
		{
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoEnd(placement, level);
			_ShowRewardCallbacks.OnClose(adUnitId);
			// Closing ends the show cycle: the handlers are detached and the next rewarded ad is
			// preloaded.
			StopListeningAndLoad();
		}

		void FailedToDisplay(string adUnitId, int error)
		{
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoFailedToDisplay(placement, level);
			_ShowRewardCallbacks.OnFailedToDisplay(adUnitId, error);
			StopListeningAndLoad();
		}

		void StopListeningAndLoad()
		{
			MaxSdk.OnRewardedAdDisplayedEvent -= Displayed;
			MaxSdk.OnRewardedAdClickedEvent -= Clicked;
			MaxSdk.OnRewardedAdHiddenEvent -= Hidden;
			MaxSdk.OnRewardedAdFailedToDisplayEvent -= FailedToDisplay;
			MaxSdk.OnRewardedAdReceivedRewardEvent -= ReceivedReward;
			Load();
		}

		/// <summary>
		/// A reward does not end the cycle. Only Hidden and FailedToDisplay call
		/// StopListeningAndLoad.
		/// </summary>
		void ReceivedReward(string adUnitId, MaxSdkBase.Reward reward)
		{
			if (sendAnalyticsEvents)
				Analytics.Events.RewardVideoRewardReceived(placement, level);
			_ShowRewardCallbacks.OnReceivedReward(adUnitId, reward);
		}
	}
}

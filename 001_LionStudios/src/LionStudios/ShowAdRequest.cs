using System;

namespace LionStudios.Ads
{
	/// <summary>
	/// Callbacks for what happens while an ad is shown.
	/// </summary>
	public class ShowAdRequest
	{
		public Action<string> OnDisplayed;
		public Action<string> OnClicked;
		public Action<string> OnClose;
		public Action<string, int> OnFailedToDisplay;
		public Action<string, MaxSdkBase.Reward> OnReceivedReward;
	}
}

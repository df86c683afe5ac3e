using System;

namespace LionStudios.Ads
{
	/// <summary>
	/// Callbacks for the result of loading an ad.
	/// </summary>
	public class LoadCallbackRequest
	{
		public Action<string> OnLoaded;
		public Action<string, int> OnLoadedFailed;
	}
}

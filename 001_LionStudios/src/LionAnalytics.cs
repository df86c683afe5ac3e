using LionStudios;

/// <summary>
/// The cross promo's analytics events, logged through Analytics.
/// </summary>
public static class LionAnalytics
{
	public static void CrossPromoButtonTapEvent()
	{
		Analytics.LogEvent("cross_promo_button_tap");
	}

	public static void CrossPromoClose()
	{
		Analytics.LogEvent("cross_promo_close");
	}
}

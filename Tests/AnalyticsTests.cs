/*
 * Checks analytics events by catching what Analytics.OnLogEvent delivers: names, parameter
 * dictionaries, default parameters, currency transactions and the object pool. Log subscribes a
 * handler for one call only and removes it afterwards, so the handlers of different tests do not
 * pile up.
 */
using System.Collections.Generic;
using LionStudios;
using Xunit;

public class AnalyticsTests
{
	static LionGameEvent Log(System.Action logEvent)
	{
		string name = null;
		Dictionary<string, object> parameters = null;
		// The parameters are copied, so the test keeps them even if the event's dictionary changes
		// after the handler returns.
		Analytics.LionEventDelegate handler = gameEvent => { name = gameEvent.eventName; parameters = new Dictionary<string, object>(gameEvent.eventParams); };
		Analytics.OnLogEvent += handler;
		logEvent();
		Analytics.OnLogEvent -= handler;
		return new LionGameEvent { eventName = name, eventParams = parameters };
	}

	[Fact]
	public void PositionalEventSendsTheKeyValueAndLeavesOutWhatWasNotGiven()
	{
		var restart = Log(() => Analytics.Events.LevelRestart(4));
		Assert.Equal("level_restarted", restart.eventName);
		// Only the given level is sent; no key appears for the arguments that were left out.
		Assert.Equal(new Dictionary<string, object> { ["level"] = 4 }, restart.eventParams);

		var round = Log(() => Analytics.Events.RoundComplete(2, wins: 0));
		// A named argument of zero is still sent, as wins: 0.
		Assert.Equal(new Dictionary<string, object> { ["round"] = 2, ["wins"] = 0 }, round.eventParams);
		Assert.Equal("interstitial_video_clicked", Log(() => Analytics.Events.InterstitalVideoClicked("menu")).eventName);
	}

	[Fact]
	public void DefaultParametersAndTransactionsAreAdded()
	{
		System.Action<Dictionary<string, object>> defaults = eventParams => eventParams["session"] = 7;
		Analytics.OnAttachDefaultEventParams += defaults;
		var upgrade = Log(() => Analytics.Events.UpgradePurchase("sword", 2, new Analytics.CurrencyTransaction { currency = "coins", amount = 300, remaining = 950 }));
		Analytics.OnAttachDefaultEventParams -= defaults;
		Assert.Equal("upgrade_purchase", upgrade.eventName);
		// The transaction's amounts arrive as floats under keys built from the currency name, next
		// to the default session parameter.
		Assert.Equal(new Dictionary<string, object> { ["upgrade"] = "sword", ["upgrade_level"] = 2, ["coins_transaction_amount"] = 300f, ["coins_remaining"] = 950f, ["session"] = 7 }, upgrade.eventParams);
	}

	[Fact]
	public void PoolHandsBackAReturnedObject()
	{
		var gameEvent = new LionGameEvent();
		ObjectPool<LionGameEvent>.ReturnObject(gameEvent);
		// A returned object comes back on the next get, and the get after that gives a different
		// object.
		Assert.Same(gameEvent, ObjectPool<LionGameEvent>.GetObject());
		Assert.NotSame(gameEvent, ObjectPool<LionGameEvent>.GetObject());
	}
}

/*
 * Runs the event pipeline behind the Events helpers: name and parameter constants, a shared
 * payload dictionary, and the LogEvent path to subscribers. Every LogEvent overload goes through
 * NewGameEvent. NewGameEvent takes a pooled LionGameEvent, copies the parameters into a fresh
 * dictionary and lets OnAttachDefaultEventParams add defaults. After that OnLogEvent (or
 * OnLogEventUA) is raised and the event is returned to the pool. Payload, Given and the
 * Add…ToPayload helpers fill the single _CustomEventPayload, and Payload clears it first.
 */
namespace LionStudios {
	public static partial class Analytics {
		/// <summary>
		/// One currency movement, written by AddTransactionToPayload as amount and remaining under
		/// keys prefixed with the currency name.
		/// </summary>
		public struct CurrencyTransaction {
			public string currency;
			public float amount;
			public float remaining;
		}
		/// <summary>
		/// Running totals for one currency, written as &lt;name&gt;_total_earned and
		/// &lt;name&gt;_total_spent.
		/// </summary>
		public struct Currency {
			public string name;
			public float totalEarned;
			public float totalSpent;
		}
		public delegate void LionEventDelegate(LionGameEvent gameEvent);
		public static class Key {
			public const string play_session = "play_session";
			public const string game_started = "game_started";
			public const string level_attempt = "level_attempt";
			public const string level_started = "level_started";
			/// <summary>
			/// Here, and in level_skip, level_fail and all_levels_complete, the value differs from
			/// the field name; the string sent is the value, such as level_restarted.
			/// </summary>
			public const string level_restart = "level_restarted";
			public const string level_skip = "level_skipped";
			public const string level_fail = "level_failed";
			public const string level_complete = "level_complete";
			public const string all_levels_complete = "completed_all_levels";
			public const string round_started = "round_started";
			public const string round_complete = "round_complete";
			public const string tutorial_attempt = "tutorial_attempt";
			public const string tutorial_complete = "tutorial_complete";  
			public const string high_score = "high_score";  
			public const string item_upgrade = "item_upgrade"; 
			public const string character_upgrade = "character_upgrade"; 
			public const string upgrade_purchase = "upgrade_purchase"; 
			public const string building_upgrade = "building_upgrade"; 
			public const string hint_usage = "hint_usage";
			public const string spent_credits = "spent_credits";
			public const string purchase = "purchase";
			public const string content_unlocked = "content_unlocked";
			public static class Param {
				public const string session_count = "session_count";
				public const string level = "level";
				public const string rank = "rank";
				public const string upgrade_level = "upgrade_level";
				public const string tutorial = "tutorial";
				public const string item = "item";
				public const string upgrade = "upgrade";
				public const string character = "character";
				public const string building = "building";
				public const string score = "score";
				public const string success = "success";
				public const string virtual_currency_name = "virtual_currency_name";
				public const string num_attempts = "num_attempts";
				public const string test_group = "test_group";
				public const string product_identifier = "product_identifier";
				public const string currency = "currency";
				public const string price = "price";
				public const string quantity = "quantity";
				public const string order_id = "order_id";
				public const string content = "content";
				public const string content_id = "content_id";
				public const string result = "result";
				public const string placement = "placement";
				public const string cost = "cost";
				/// <summary>
				/// Suffixes joined to a currency name with an underscore to form per-currency keys.
				/// </summary>
				public static class PostFix {
					public const string transaction_amount = "transaction_amount";
					public const string remaining = "remaining";
					public const string total_earned = "total_earned";
					public const string total_spent = "total_spent";
				}
			}
		}
		/// <summary>
		/// Created once in the static constructor and reused by every Payload call.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, object> _CustomEventPayload;
		public static event System.Action<System.Collections.Generic.Dictionary<string, object>> OnAttachDefaultEventParams;
		public static event LionEventDelegate OnLogEvent;
		public static event LionEventDelegate OnLogEventUA;
		public static void LogEvent(string eventName) {
			LogEvent(eventName, new System.Collections.Generic.Dictionary<string, object>());
		}
		/// <summary>
		/// Unlike Payload, this stores a parameter whenever its name is non-null, even if its value
		/// is null; pairs whose name is left out are skipped.
		/// </summary>
		public static void LogEvent(string eventName, [System.Runtime.InteropServices.Optional] string paramName, [System.Runtime.InteropServices.Optional] object value, [System.Runtime.InteropServices.Optional] string paramName2, [System.Runtime.InteropServices.Optional] object value2, [System.Runtime.InteropServices.Optional] string paramName3, [System.Runtime.InteropServices.Optional] object value3) {
			var eventParams = new System.Collections.Generic.Dictionary<string, object>();
			if (paramName != null) eventParams[paramName] = value;
			if (paramName2 != null) eventParams[paramName2] = value2;
			if (paramName3 != null) eventParams[paramName3] = value3;
			LogEvent(eventName, eventParams);
		}
		public static void LogEvent(string eventName, System.Collections.Generic.Dictionary<string, object> eventParams) {
			// The event gets its own copy, so defaults added by subscribers never reach the
			// caller's dictionary or the shared payload.
			var gameEvent = NewGameEvent(eventName, eventParams);
			LogEvent(gameEvent);
			// Returned to the pool after all handlers have run, or at once when there are none.
			ObjectPool<LionGameEvent>.ReturnObject(gameEvent);
		}
		private static void LogEvent(LionGameEvent gameEvent) {
			if (OnLogEvent != null) OnLogEvent(gameEvent);
		}
		public static void LogEventUA(string eventName) {
			var gameEvent = NewGameEvent(eventName, new System.Collections.Generic.Dictionary<string, object>());
			// UA events carry only the default parameters and reach OnLogEventUA subscribers, not
			// OnLogEvent ones.
			if (OnLogEventUA != null) OnLogEventUA(gameEvent);
			ObjectPool<LionGameEvent>.ReturnObject(gameEvent);
		}
		/// <summary>
		/// A pooled event with the name, its own copy of the parameters and the default parameters.
		/// </summary>
		private static LionGameEvent NewGameEvent(string eventName, System.Collections.Generic.Dictionary<string, object> eventParams) {
			var gameEvent = ObjectPool<LionGameEvent>.GetObject();
			gameEvent.eventName = eventName;
			gameEvent.eventParams = new System.Collections.Generic.Dictionary<string, object>(eventParams);
			// Defaults are attached after the caller's values are copied, so a handler can
			// overwrite a caller's key.
			if (OnAttachDefaultEventParams != null) OnAttachDefaultEventParams(gameEvent.eventParams);
			return gameEvent;
		}
		/// <summary>
		/// Clears the shared payload and fills it with the name/value pairs whose value was given:
		/// not Type.Missing (a left-out [Optional] object) nor null (a left-out [Optional] string).
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, object> Payload(params object[] pairs) {
			_CustomEventPayload.Clear();
			// Names sit at even indexes and values at the next index. An odd count throws
			// IndexOutOfRangeException, a non-string name throws InvalidCastException, and a
			// repeated name keeps its last value. Payload("level", 3, "score", Type.Missing)
			// yields {level: 3}.
			for (int i = 0; i < pairs.Length; i += 2)
				if (pairs[i + 1] != null && pairs[i + 1] != System.Type.Missing) _CustomEventPayload[(string)pairs[i]] = pairs[i + 1];
			return _CustomEventPayload;
		}
		/// <summary>
		/// -1 is the stated default of the int parameters that can be left out.
		/// </summary>
		private static object Given(int value) {
			// Given(0) returns a boxed 0, which Payload keeps; only -1 maps to null.
			return value == -1 ? null : (object)value;
		}
		private static void AddTransactionToPayload(CurrencyTransaction transaction) {
			// "gold" produces gold_transaction_amount; a null currency concatenates as empty,
			// giving _transaction_amount.
			_CustomEventPayload[transaction.currency + "_" + Key.Param.PostFix.transaction_amount] = transaction.amount;
			_CustomEventPayload[transaction.currency + "_" + Key.Param.PostFix.remaining] = transaction.remaining;
		}
		private static void AddTransactionsToPayload(params CurrencyTransaction[] transactions) {
			foreach (var transaction in transactions) AddTransactionToPayload(transaction);
		}
		private static void AddCurrencyToPayload(Currency currency) {
			_CustomEventPayload[currency.name + "_" + Key.Param.PostFix.total_earned] = currency.totalEarned;
			_CustomEventPayload[currency.name + "_" + Key.Param.PostFix.total_spent] = currency.totalSpent;
		}
		private static void AddCurrenciesToPayload(params Currency[] currencies) {
			foreach (var currency in currencies) AddCurrencyToPayload(currency);
		}
		static Analytics() {
			// Runs before any Analytics member is used, so the payload exists by the first Payload
			// call.
			_CustomEventPayload = new System.Collections.Generic.Dictionary<string, object>();
		}
	}
}

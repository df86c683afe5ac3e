/*
 * Turns game moments (levels, rounds, upgrades, unlocks, tutorial, hints, sessions and rewarded or
 * interstitial ad steps) into named analytics events. Most events come as a pair of overloads. The
 * typed overload packs its arguments with Payload, which drops any argument that was not given,
 * and passes the result to the dictionary overload. The dictionary overload only picks the event
 * name and calls LogEvent. The dictionary the typed overloads pass on is the shared payload, so
 * its contents last only until the next Payload call.
 */
using System.Collections.Generic;
namespace LionStudios {
    public static partial class Analytics {
        public static class Events {
			/// <summary>
			/// Internal, so only this assembly can report a game start; game_started carries no
			/// parameters besides the defaults.
			/// </summary>
			internal static void GameStarted() {
				LogEvent(Key.game_started);
			}
			/// <summary>
			/// An omitted score arrives as Type.Missing and Payload drops it, so LevelStarted(3)
			/// sends only level=3. LevelStarted(3, 0) also sends score=0, because only null and
			/// Type.Missing are dropped. The restart, skip, fail and complete overloads below
			/// follow the same rule.
			/// </summary>
			public static void LevelStarted(object level, [System.Runtime.InteropServices.Optional] object score) {
				LevelStarted(Payload(Key.Param.level, level, Key.Param.score, score));
			}
			public static void LevelStarted(Dictionary<string, object> eventParams) {
				LogEvent(Key.level_started, eventParams);
			}
			public static void LevelRestart(object level, [System.Runtime.InteropServices.Optional] object score) {
				LevelRestart(Payload(Key.Param.level, level, Key.Param.score, score));
			}
			public static void LevelRestart(Dictionary<string, object> eventParams) {
				LogEvent(Key.level_restart, eventParams);
			}
			public static void LevelSkipped(object level, [System.Runtime.InteropServices.Optional] object score) {
				LevelSkipped(Payload(Key.Param.level, level, Key.Param.score, score));
			}
			public static void LevelSkipped(Dictionary<string, object> eventParams) {
				LogEvent(Key.level_skip, eventParams);
			}
			public static void LevelFailed(object level, [System.Runtime.InteropServices.Optional] object score) {
				LevelFailed(Payload(Key.Param.level, level, Key.Param.score, score));
			}
			public static void LevelFailed(Dictionary<string, object> eventParams) {
				LogEvent(Key.level_fail, eventParams);
			}
			public static void LevelComplete(object level, [System.Runtime.InteropServices.Optional] object score) {
				LevelComplete(Payload(Key.Param.level, level, Key.Param.score, score));
			}
			public static void LevelComplete(Dictionary<string, object> eventParams) {
				LogEvent(Key.level_complete, eventParams);
			}
			public static void AllLevelsComplete() {
				LogEvent(Key.all_levels_complete);
			}
			/// <summary>
			/// The upgrade level and cost are boxed ints and so are always sent; a null upgrade
			/// name is dropped.
			/// </summary>
			public static void UpgradePurchase(string upgrade, int upgradeLevel, int cost) {
				UpgradePurchase(Payload(Key.Param.upgrade, upgrade, Key.Param.upgrade_level, upgradeLevel, Key.Param.cost, cost));
			}
			/// <summary>
			/// The order matters: Payload clears the shared dictionary and adds upgrade and
			/// upgrade_level, then each transaction adds its keys, then the same
			/// _CustomEventPayload is logged. That is why Payload's return value can be ignored.
			/// For {currency "gold", amount 50, remaining 120} the payload gains
			/// gold_transaction_amount=50 and gold_remaining=120. A second transaction in the same
			/// currency overwrites those two keys.
			/// </summary>
			public static void UpgradePurchase(string upgrade, int upgradeLevel, params CurrencyTransaction[] transactions) {
				Payload(Key.Param.upgrade, upgrade, Key.Param.upgrade_level, upgradeLevel);
				AddTransactionsToPayload(transactions);
				UpgradePurchase(_CustomEventPayload);
			}
			public static void UpgradePurchase(Dictionary<string, object> eventParams) {
				LogEvent(Key.upgrade_purchase, eventParams);
			}
			/// <summary>
			/// The default -1 becomes null through Given and is dropped. ContentUnlocked("skin")
			/// sends only content, while ContentUnlocked("skin", 4) also sends content_id=4.
			/// </summary>
			public static void ContentUnlocked(string contentName, int contentNumber=-1) {
				ContentUnlocked(Payload(Key.Param.content, contentName, Key.Param.content_id, Given(contentNumber)));
			}
			public static void ContentUnlocked(Dictionary<string, object> eventParams) {
				LogEvent(Key.content_unlocked, eventParams);
			}
			/// <summary>
			/// With no step the payload is empty, so tutorial_complete carries only the default
			/// parameters.
			/// </summary>
			public static void TutorialComplete([System.Runtime.InteropServices.Optional] object step) {
				TutorialComplete(Payload(Key.Param.tutorial, step));
			}
			public static void TutorialComplete(Dictionary<string, object> eventParams) {
				LogEvent(Key.tutorial_complete, eventParams);
			}
            public static void HighScoreUnlocked(object level, object score) {
                HighScoreUnlocked(Payload(Key.Param.level, level, Key.Param.score, score));
            }
            public static void HighScoreUnlocked(Dictionary<string, object> eventParams) {
                LogEvent(Key.high_score, eventParams);
            }
            /// <summary>
            /// Keys here are literal strings, not Key.Param constants. A wins or loses value of -1
            /// is left out, so RoundStarted(2, 1) sends round=2 and wins=1 only.
            /// </summary>
            public static void RoundStarted(object round, int wins=-1, int loses=-1) {
                RoundStarted(Payload("round", round, "wins", Given(wins), "loses", Given(loses)));
            }
            public static void RoundStarted(Dictionary<string, object> eventParams) {
                LogEvent(Key.round_started, eventParams);
            }
            public static void RoundComplete(object round, int wins=-1, int loses=-1) {
                RoundComplete(Payload("round", round, "wins", Given(wins), "loses", Given(loses)));
            }
            public static void RoundComplete(Dictionary<string, object> eventParams) {
                LogEvent(Key.round_complete, eventParams);
            }
			/// <summary>
			/// The ad events pass their names as literals rather than Key constants. Each one sends
			/// placement and also sends level when it is given.
			/// </summary>
			public static void RewardVideoShowRequest(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoShowRequest(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoShowRequest(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_show_request", eventParams);
			}
			public static void RewardVideoFailedToDisplay(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoFailedToDisplay(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoFailedToDisplay(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_failed_to_display", eventParams);
			}
			public static void RewardVideoStart(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoStart(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoStart(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_start", eventParams);
			}
			public static void RewardVideoEnd(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoEnd(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoEnd(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_end", eventParams);
			}
			public static void RewardVideoRewardReceived(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoRewardReceived(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoRewardReceived(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_reward_received", eventParams);
			}
			public static void RewardVideoClicked(string placement, [System.Runtime.InteropServices.Optional] object level) {
				RewardVideoClicked(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void RewardVideoClicked(Dictionary<string, object> eventParams) {
				LogEvent("reward_video_clicked", eventParams);
			}
			public static void InterstitialShowRequest(string placement, [System.Runtime.InteropServices.Optional] object level) {
				InterstitialShowRequest(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void InterstitialShowRequest(Dictionary<string, object> eventParams) {
				LogEvent("interstitial_show_request", eventParams);
			}
			public static void InterstitialFailedToDisplay(string placement, [System.Runtime.InteropServices.Optional] object level) {
				InterstitialFailedToDisplay(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void InterstitialFailedToDisplay(Dictionary<string, object> eventParams) {
				LogEvent("interstitial_failed_to_display", eventParams);
			}
			/// <summary>
			/// Placement can be left out here too: an omitted string arrives as null and is
			/// dropped, so InterstitialStart() sends an empty payload.
			/// </summary>
			public static void InterstitialStart([System.Runtime.InteropServices.Optional] string placement, [System.Runtime.InteropServices.Optional] object level) {
				InterstitialStart(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void InterstitialStart(Dictionary<string, object> eventParams) {
				LogEvent("interstitial_start", eventParams);
			}
			public static void InterstitialEnd([System.Runtime.InteropServices.Optional] string placement, [System.Runtime.InteropServices.Optional] object level) {
				InterstitialEnd(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void InterstitialEnd(Dictionary<string, object> eventParams) {
				LogEvent("interstitial_end", eventParams);
			}
			public static void InterstitalVideoClicked(string placement, [System.Runtime.InteropServices.Optional] object level) {
				InterstitalVideoClicked(Payload(Key.Param.placement, placement, Key.Param.level, level));
			}
			public static void InterstitalVideoClicked(Dictionary<string, object> eventParams) {
				LogEvent("interstitial_video_clicked", eventParams);
			}
			/// <summary>
			/// Each optional value is filtered on its own: HintUsage(5, numLevelAttempts: 2) sends
			/// level=5 and num_attempts=2, and the omitted score is dropped.
			/// </summary>
			public static void HintUsage(object level, [System.Runtime.InteropServices.Optional] object score, int numLevelAttempts=-1) {
				HintUsage(Payload(Key.Param.level, level, Key.Param.score, score, Key.Param.num_attempts, Given(numLevelAttempts)));
			}
			public static void HintUsage(Dictionary<string, object> eventParams) {
				LogEvent(Key.hint_usage, eventParams);
			}
			/// <summary>
			/// Logs directly, with no dictionary overload. sessionCount and level are ints and are
			/// always sent; testGroup is sent only when it is not null.
			/// </summary>
			public static void TrackSessions(int sessionCount, int level, [System.Runtime.InteropServices.Optional] string testGroup) {
				LogEvent(Key.play_session, Payload(Key.Param.session_count, sessionCount, Key.Param.level, level, Key.Param.test_group, testGroup));
			}
        }
    }
}

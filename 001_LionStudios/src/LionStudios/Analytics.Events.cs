using System.Collections.Generic;
namespace LionStudios {
    public static partial class Analytics {
        /// <summary>
        /// Each event has a positional overload and a dictionary overload; the dictionary form lets
        /// callers send keys the positional form has no slot for.
        /// </summary>
        public static class Events {
			/// <summary>
			/// Internal, so only code in this assembly can raise it.
			/// </summary>
			internal static void GameStarted() {}
			/// <summary>
			/// level and score are object, so ints, strings or other values all bind; score is left
			/// out of the call when not given.
			/// </summary>
			public static void LevelStarted(object level, [System.Runtime.InteropServices.Optional] object score) {}
			public static void LevelStarted(Dictionary<string, object> eventParams) {}
			public static void LevelRestart(object level, [System.Runtime.InteropServices.Optional] object score) {}
			public static void LevelRestart(Dictionary<string, object> eventParams) {}
			public static void LevelSkipped(object level, [System.Runtime.InteropServices.Optional] object score) {}
			public static void LevelSkipped(Dictionary<string, object> eventParams) {}
			public static void LevelFailed(object level, [System.Runtime.InteropServices.Optional] object score) {}
			public static void LevelFailed(Dictionary<string, object> eventParams) {}
			public static void LevelComplete(object level, [System.Runtime.InteropServices.Optional] object score) {}
			public static void LevelComplete(Dictionary<string, object> eventParams) {}
			public static void AllLevelsComplete() {}
			/// <summary>
			/// Takes a single int cost; use the transaction overload when currencies and remaining
			/// balances should be recorded.
			/// </summary>
			public static void UpgradePurchase(string upgrade, int upgradeLevel, int cost) {}
			/// <summary>
			/// params accepts zero transactions, so this can be called with only the upgrade and
			/// its level.
			/// </summary>
			public static void UpgradePurchase(string upgrade, int upgradeLevel, params CurrencyTransaction[] transactions) {}
			public static void UpgradePurchase(Dictionary<string, object> eventParams) {}
			/// <summary>
			/// -1 is what contentNumber holds when the caller omits it.
			/// </summary>
			public static void ContentUnlocked(string contentName, int contentNumber=-1) {}
			public static void ContentUnlocked(Dictionary<string, object> eventParams) {}
			public static void TutorialComplete([System.Runtime.InteropServices.Optional] object step) {}
			public static void TutorialComplete(Dictionary<string, object> eventParams) {}
            public static void HighScoreUnlocked(object level, object score) {}
            public static void HighScoreUnlocked(Dictionary<string, object> eventParams) {}
            /// <summary>
            /// wins and loses default to -1 when not given, so a real count of zero remains
            /// distinct from an omitted one.
            /// </summary>
            public static void RoundStarted(object round, int wins=-1, int loses=-1) {}
            public static void RoundStarted(Dictionary<string, object> eventParams) {}
            public static void RoundComplete(object round, int wins=-1, int loses=-1) {}
            public static void RoundComplete(Dictionary<string, object> eventParams) {}
			public static void RewardVideoShowRequest(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoShowRequest(Dictionary<string, object> eventParams) {}
			public static void RewardVideoFailedToDisplay(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoFailedToDisplay(Dictionary<string, object> eventParams) {}
			public static void RewardVideoStart(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoStart(Dictionary<string, object> eventParams) {}
			public static void RewardVideoEnd(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoEnd(Dictionary<string, object> eventParams) {}
			public static void RewardVideoRewardReceived(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoRewardReceived(Dictionary<string, object> eventParams) {}
			public static void RewardVideoClicked(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void RewardVideoClicked(Dictionary<string, object> eventParams) {}
			public static void InterstitialShowRequest(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void InterstitialShowRequest(Dictionary<string, object> eventParams) {}
			public static void InterstitialFailedToDisplay(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void InterstitialFailedToDisplay(Dictionary<string, object> eventParams) {}
			/// <summary>
			/// Unlike the other ad events, both arguments are optional, so this can be called with
			/// none.
			/// </summary>
			public static void InterstitialStart([System.Runtime.InteropServices.Optional] string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void InterstitialStart(Dictionary<string, object> eventParams) {}
			public static void InterstitialEnd([System.Runtime.InteropServices.Optional] string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void InterstitialEnd(Dictionary<string, object> eventParams) {}
			/// <summary>
			/// The name is spelled "Interstital"; callers must use this exact spelling to bind.
			/// </summary>
			public static void InterstitalVideoClicked(string placement, [System.Runtime.InteropServices.Optional] object level) {}
			public static void InterstitalVideoClicked(Dictionary<string, object> eventParams) {}
			/// <summary>
			/// numLevelAttempts defaults to -1 when the caller does not pass it.
			/// </summary>
			public static void HintUsage(object level, [System.Runtime.InteropServices.Optional] object score, int numLevelAttempts=-1) {}
			public static void HintUsage(Dictionary<string, object> eventParams) {}
			/// <summary>
			/// Has no dictionary overload, and level is an int here rather than object as in the
			/// level events.
			/// </summary>
			public static void TrackSessions(int sessionCount, int level, [System.Runtime.InteropServices.Optional] string testGroup) {}
        }
    }
}

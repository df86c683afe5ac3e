/*
 * Checks rewarded ad buttons and the banner on an emptied scene. A button subclass records which
 * show hooks fire and in what order. The tests tap it through Host.Click, which reaches the button
 * only when an EventSystem exists. Ad unit ids and the banner switch are written into the
 * LionSettings asset between steps.
 */
using System.Collections.Generic;
using LionStudios;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class AdTests : Scene
{
	/// <summary>
	/// Each override records a hook's call, so the tests can check the order of calls and which
	/// button got them.
	/// </summary>
	class RewardButton : RewardedAdButton
	{
		public string Reward, LoadFailed;
		public readonly List<string> ShowHooks = new List<string>();

		public override void OnDisplayed(string adUnitId) => ShowHooks.Add("displayed");

		public override void OnClose(string adUnitId) => ShowHooks.Add("closed");

		public override void OnFailedToDisplay(string adUnitId, int error) => ShowHooks.Add("failed " + error);

		public override void OnReceivedReward(string adUnitId, MaxSdkBase.Reward reward)
		{
			Reward = adUnitId + ": " + reward;
			ShowHooks.Add("reward");
		}

		public override void OnLoadedFailed(string adUnitId, int error) => LoadFailed = "error " + error;
	}

	/// <summary>
	/// The EventSystem comes first so that later taps are delivered, and one frame runs the
	/// button's Start before it is returned.
	/// </summary>
	static RewardButton NewButton()
	{
		new GameObject("EventSystem").AddComponent<EventSystem>();
		var button = new GameObject("Button").AddComponent<RewardButton>();
		Frames(1);
		return button;
	}

	/// <summary>
	/// Writes the named fields into the shared LionSettings asset, which outlives each test's
	/// scene.
	/// </summary>
	static void SetAdUnits(string rewarded, bool bannersDisabled) => JsonUtility.FromJsonOverwrite(
		"{\"_AppLovin\":{\"_AndroidRewardedAdUnitId\":\"" + rewarded + "\"},\"_RemoteConfig\":{\"_BannersDisabled\":" + (bannersDisabled ? "true" : "false") + "}}", LionSettings.Get());

	[Fact]
	public void EachTapShowsAnAdAndReachesTheRewardHook()
	{
		var button = NewButton();
		Host.Click(button.gameObject);
		Host.Click(button.gameObject);
		// Two taps still give a reward of 1 from the same unit, and each tap runs displayed,
		// reward, closed in that order.
		Assert.Equal("rewarded-unit: 1 reward", button.Reward);
		Assert.Equal(new[] { "displayed", "reward", "closed", "displayed", "reward", "closed" }, button.ShowHooks);
	}

	[Fact]
	public void TapReachesOnlyItsOwnButtonsHooks()
	{
		// The revive button's hooks are cleared after its own tap, so any hook that the coins tap
		// reached there would show up as a leftover entry.
		var revive = NewButton();
		Host.Click(revive.gameObject);
		revive.ShowHooks.Clear();
		var coins = new GameObject("Coins").AddComponent<RewardButton>();
		Frames(1);
		Host.Click(coins.gameObject);
		Assert.Equal(new[] { "displayed", "reward", "closed" }, coins.ShowHooks);
		Assert.Empty(revive.ShowHooks);
	}

	[Fact]
	public void EmptyAdUnitIdReachesLoadFailed()
	{
		// The empty id is in place only while the button's first frame runs; it is then put back,
		// since other tests expect rewarded-unit.
		SetAdUnits("", false);
		var button = NewButton();
		SetAdUnits("rewarded-unit", false);
		Assert.Equal("error " + MaxSdk.ErrorCodeNoFill, button.LoadFailed);
	}

	[Fact]
	public void BannerIsShownAndHiddenUnlessDisabled()
	{
		// Destroying the banner first means no banner from an earlier test can still be present
		// when the disabled switch is checked.
		AdManager.Banner.Destroy();
		SetAdUnits("rewarded-unit", true);
		AdManager.Banner.Show();
		// With banners disabled, Show adds no entry for the banner unit at all.
		Assert.False(MaxSdk.Banners.ContainsKey("banner-unit"));

		SetAdUnits("rewarded-unit", false);
		AdManager.Banner.Show();
		Assert.True(AdManager.Banner.IsAdReady);
		Assert.True(MaxSdk.Banners["banner-unit"].Shown);
		AdManager.Banner.Hide();
		Assert.False(MaxSdk.Banners["banner-unit"].Shown);
	}
}

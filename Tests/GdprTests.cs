/*
 * Checks the consent prompt's flow. Each test empties the scene, deletes the saved choices, adds a
 * strings table and rebuilds the prompt with GdprPrefab. It then calls LionGDPR.Initialize with a
 * user status, drives the prompt with taps and calls, and reads consent and completion back from
 * LionGDPR.
 */
using System.IO;
using LionStudios.GDPR;
using StandIn;
using UnityEngine;
using Xunit;

public class GdprTests : Scene
{
	public GdprTests()
	{
		// The path matches PersistentData's file for LionGDPR.Settings, so removing it means no
		// choices or completion carry over from an earlier test.
		File.Delete(Path.Combine(Application.persistentDataPath, typeof(LionGDPR.Settings).FullName + ".json"));
		new GameObject("Strings").AddComponent<LionStudios.Localization.Strings>();
		GdprPrefab.Build();
	}

	[Fact]
	public void DoesNotApplyGrantsBothConsents()
	{
		// The saved file withholds both consents, yet DoesNotApply still grants both and marks the
		// flow completed.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, typeof(LionGDPR.Settings).FullName + ".json"), "{\"analytics\":false,\"ads\":false}");
		LionGDPR.Initialize(UserStatus.DoesNotApply);
		Assert.True(LionGDPR.Completed && LionGDPR.AnalyticsConsentGranted && LionGDPR.AdConsentGranted);
		Assert.False(LionGDPR.Active);
	}

	[Fact]
	public void AppliesOpensTheFirstPromptUntilCompleted()
	{
		LionGDPR.Initialize(UserStatus.Applies);
		Assert.True(LionGDPR.Active);
		var gdpr = LionGDPR.GetGDPR();
		Assert.True(gdpr._Prompts[0].activeSelf);
		Assert.False(gdpr._Prompts[1].activeSelf);
		gdpr.Awesome();
		Assert.False(LionGDPR.Active);
		Assert.False(gdpr._FixItBanner.activeSelf);

		// The scene and the prompt are rebuilt but the saved file stays, so Initialize finds the
		// flow already completed and keeps the prompt closed.
		Host.Reset();
		GdprPrefab.Build();
		LionGDPR.Initialize(UserStatus.Applies);
		Assert.False(LionGDPR.Active);
	}

	[Fact]
	public void ToggleTapFlipsTheConsentAndSavesIt()
	{
		LionGDPR.Initialize(UserStatus.Applies);
		var toggle = LionGDPR.GetGDPR()._AnalyticsConsentToggle;
		// Analytics consent starts on; one tap turns it off, shows the Off child and saves the
		// change.
		Assert.True(toggle.on.activeSelf);
		Host.Click(toggle.gameObject);
		Assert.False(LionGDPR.AnalyticsConsentGranted);
		Assert.True(toggle.off.activeSelf && !toggle.on.activeSelf);

		// Initialize with Unknown reads the saved choices: analytics stays off and ads stay on.
		LionGDPR.Initialize(UserStatus.Unknown);
		Assert.False(LionGDPR.AnalyticsConsentGranted);
		Assert.True(LionGDPR.AdConsentGranted);
	}

	[Fact]
	public void AcceptWithAConsentWithheldShowsTheFixItBanner()
	{
		LionGDPR.Initialize(UserStatus.Applies);
		var gdpr = LionGDPR.GetGDPR();
		// Withholding ad consent and then accepting completes the flow but raises the fix-it
		// banner until HideBanner is called.
		Host.Click(gdpr._AdConsentToggle.gameObject);
		gdpr.Accept(true);
		Assert.True(LionGDPR.Completed);
		Assert.False(LionGDPR.Active);
		Assert.True(gdpr._FixItBanner.activeSelf);
		LionGDPR.HideBanner();
		Assert.False(gdpr._FixItBanner.activeSelf);
	}

	[Fact]
	public void PrivacyLinkAddedOnceIsListedOnce()
	{
		GDPRSettings.AddPrivacyLink("https://example.com/terms");
		GDPRSettings.AddPrivacyLink("https://example.com/terms");
		LionGDPR.Initialize(UserStatus.Applies);
		var gdpr = LionGDPR.GetGDPR();
		// Showing the links prompt twice, with the first prompt shown in between, must not add its
		// links again.
		gdpr.ShowPrompt(1);
		gdpr.ShowPrompt(0);
		gdpr.ShowPrompt(1);
		var links = gdpr._Prompts[1].GetComponentsInChildren<PrivacyLink>();
		Assert.Single(links, link => link.name == "https://example.com/terms");
		Assert.Equal(GDPRSettings.Get().privacyLinks.Count, links.Length);
	}
}

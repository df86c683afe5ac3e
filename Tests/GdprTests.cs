using System.IO;
using LionStudios.GDPR;
using StandIn;
using UnityEngine;
using Xunit;

public class GdprTests : Scene
{
	public GdprTests()
	{
		File.Delete(Path.Combine(Application.persistentDataPath, typeof(BribeNor.Settings).FullName + ".json"));
		new GameObject("Strings").AddComponent<LionStudios.Localization.Strings>();
		GdprPrefab.Build();
	}

	[Fact]
	public void DoesNotApplyGrantsBothConsents()
	{
		File.WriteAllText(Path.Combine(Application.persistentDataPath, typeof(BribeNor.Settings).FullName + ".json"), "{\"analytics\":false,\"ads\":false}");
		BribeNor.Initialize(UserStatus.DoesNotApply);
		Assert.True(BribeNor.Completed && BribeNor.AnalyticsConsentGranted && BribeNor.AdConsentGranted);
		Assert.False(BribeNor.Active);
	}

	[Fact]
	public void AppliesOpensTheFirstPromptUntilCompleted()
	{
		BribeNor.Initialize(UserStatus.Applies);
		Assert.True(BribeNor.Active);
		var gdpr = BribeNor.GetGDPR();
		Assert.True(gdpr._Prompts[0].activeSelf);
		Assert.False(gdpr._Prompts[1].activeSelf);
		gdpr.Awesome();
		Assert.False(BribeNor.Active);
		Assert.False(gdpr._FixItBanner.activeSelf);

		Host.Reset();
		GdprPrefab.Build();
		BribeNor.Initialize(UserStatus.Applies);
		Assert.False(BribeNor.Active);
	}

	[Fact]
	public void ToggleTapFlipsTheConsentAndSavesIt()
	{
		BribeNor.Initialize(UserStatus.Applies);
		var toggle = BribeNor.GetGDPR()._AnalyticsConsentToggle;
		Assert.True(toggle.on.activeSelf);
		Host.Click(toggle.gameObject);
		Assert.False(BribeNor.AnalyticsConsentGranted);
		Assert.True(toggle.off.activeSelf && !toggle.on.activeSelf);

		BribeNor.Initialize(UserStatus.Unknown);
		Assert.False(BribeNor.AnalyticsConsentGranted);
		Assert.True(BribeNor.AdConsentGranted);
	}

	[Fact]
	public void AcceptWithAConsentWithheldShowsTheFixItBanner()
	{
		BribeNor.Initialize(UserStatus.Applies);
		var gdpr = BribeNor.GetGDPR();
		Host.Click(gdpr._AdConsentToggle.gameObject);
		gdpr.Accept(true);
		Assert.True(BribeNor.Completed);
		Assert.False(BribeNor.Active);
		Assert.True(gdpr._FixItBanner.activeSelf);
		BribeNor.HideBanner();
		Assert.False(gdpr._FixItBanner.activeSelf);
	}

	[Fact]
	public void PrivacyLinkAddedOnceIsListedOnce()
	{
		GDPRSettings.AddPrivacyLink("https://example.com/terms");
		GDPRSettings.AddPrivacyLink("https://example.com/terms");
		BribeNor.Initialize(UserStatus.Applies);
		var gdpr = BribeNor.GetGDPR();
		gdpr.ShowPrompt(1);
		gdpr.ShowPrompt(0);
		gdpr.ShowPrompt(1);
		var links = gdpr._Prompts[1].GetComponentsInChildren<PrivacyLink>();
		Assert.Single(links, link => link.name == "https://example.com/terms");
		Assert.Equal(GDPRSettings.Get().privacyLinks.Count, links.Length);
	}
}

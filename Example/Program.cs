// The start: does the engine's part for one short run. It boots the stand-in, builds a small
// scene in code with the packages' components, runs a few frames and prints what they did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LionStudios;
using LionStudios.GDPR;
using LionStudios.Localization;
using LionStudios.Runtime.Debugging;
using StandIn;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

CultureInfo.CurrentUICulture = new CultureInfo("en-US"); // the device's language
Host.Boot();

// Analytics: the game prints every event and adds one default parameter to each.
Analytics.OnLogEvent += gameEvent => Console.WriteLine("== Event " + gameEvent.eventName + " {"
	+ string.Join(", ", gameEvent.eventParams.Select(p => p.Key + ": " + p.Value)) + "}");
Analytics.OnAttachDefaultEventParams += eventParams => eventParams["app_version"] = "1.2";
Analytics.Events.LevelStarted(1);
Analytics.Events.LevelComplete(1, 1250);
Analytics.Events.UpgradePurchase("sword", 2, new Analytics.CurrencyTransaction { currency = "coins", amount = 300, remaining = 950 });

// Localization: the strings table and a label that localizes itself.
var strings = new GameObject("LionStudios_Localization").AddComponent<Strings>();
JsonUtility.FromJsonOverwrite("{\"availableLanguages\":[\"English\",\"French\"]}", strings);
Strings.ParseStringsFile(new List<SystemLanguage> { SystemLanguage.English, SystemLanguage.French });
var label = new GameObject("Title").AddComponent<TextMeshProUGUI>();
JsonUtility.FromJsonOverwrite("{\"keyword\":\"TITLE\"}", label.gameObject.AddComponent<LocalizeText>());

// Cross promo: two icons under the button.
var crossPromo = new GameObject("CrossPromo");
new GameObject("Icon1").transform.SetParent(crossPromo.transform);
new GameObject("Icon2").transform.SetParent(crossPromo.transform);
crossPromo.AddComponent<CrossPromo>();

crossPromo.AddComponent<AndroidTest>().CallTestMethod();

// Ads: the game's rewarded button, and a banner.
new GameObject("EventSystem").AddComponent<EventSystem>();
var rewardButton = new GameObject("RewardButton").AddComponent<DoubleCoinsButton>();
rewardButton.placement = "double_coins";
rewardButton.sendAnalyticsEvents = true;
AdManager.Banner.Show();
LionLogger.Show();

for (int frame = 0; frame < 3; frame++)
	Host.Frame();

Host.Click(rewardButton.gameObject);

// GDPR: the game's prompt where the GDPR applies; the player switches ads off and accepts.
GdprPrefab.Build();
GDPRSettings.Get().appName = "Example";
GDPRSettings.AddPrivacyLink("https://example.com/privacy");
LionGDPR.Initialize(UserStatus.Applies);
Console.WriteLine("== GDPR prompt open: " + LionGDPR.Active + (LionGDPR.Active ? "" : " (completed on an earlier run, choices remembered)"));
if (LionGDPR.Active)
{
	var gdpr = LionGDPR.GetGDPR();
	Console.WriteLine("== GDPR title: " + gdpr.GetComponentsInChildren<UnityEngine.UI.Text>(true)[0].text
		+ ", body: " + gdpr.GetComponentsInChildren<TMP_Text>(true)[0].text);
	Host.Click(gdpr._AdConsentToggle.gameObject);
	gdpr.Accept(true);
}
Console.WriteLine("== GDPR completed: " + LionGDPR.Completed + ", analytics consent: " + LionGDPR.AnalyticsConsentGranted
	+ ", ad consent: " + LionGDPR.AdConsentGranted + ", fix-it banner shown: " + LionGDPR.GetGDPR()._FixItBanner.activeSelf);

Console.WriteLine();
var banner = MaxSdk.Banners[LionSettings.AppLovin.BannerAdUnitId];
Console.WriteLine("== Banner ready: " + AdManager.Banner.IsAdReady + ", shown: " + banner.Shown + " at " + banner.Position + ", background " + banner.BackgroundColor);
Console.WriteLine("== Localized label: " + label.text);
Console.WriteLine("== Cross promo shown: " + CrossPromo.Active + ", at " + LionGetMoreAppsButton.Rect.anchoredPosition
	+ ", size " + LionGetMoreAppsButton.Rect.sizeDelta + ", rotation " + LionGetMoreAppsButton.Rect.localEulerAngles.z
	+ ", icons on: " + LionGetMoreAppsButton.GameObjects[0].activeSelf);
Console.WriteLine("== Log viewer on screen:");
foreach (var line in Host.Screen)
	Console.WriteLine("   | " + line);

/// <summary>The game's rewarded button: the reward doubles the coins.</summary>
class DoubleCoinsButton : RewardedAdButton
{
	public override void OnReceivedReward(string adUnitId, MaxSdkBase.Reward reward)
	{
		Console.WriteLine("== Reward from " + adUnitId + ": " + reward + " (coins doubled)");
	}
}

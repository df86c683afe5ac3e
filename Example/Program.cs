// The start: does the engine's part for one short run. It boots the stand-in, builds a small
// scene in code with the packages' components, runs a few frames and prints what they did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LionStudios;
using LionStudios.Localization;
using LionStudios.Runtime.Debugging;
using StandIn;
using TMPro;
using UnityEngine;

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
LionLogger.Show();

for (int frame = 0; frame < 3; frame++)
	Host.Frame();

Console.WriteLine();
Console.WriteLine("== Localized label: " + label.text);
Console.WriteLine("== Cross promo shown: " + CrossPromo.Active + ", at " + LionGetMoreAppsButton.Rect.anchoredPosition
	+ ", size " + LionGetMoreAppsButton.Rect.sizeDelta + ", rotation " + LionGetMoreAppsButton.Rect.localEulerAngles.z
	+ ", icons on: " + LionGetMoreAppsButton.GameObjects[0].activeSelf);
Console.WriteLine("== Log viewer on screen:");
foreach (var line in Host.Screen)
	Console.WriteLine("   | " + line);

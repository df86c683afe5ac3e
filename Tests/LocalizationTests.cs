using System;
using System.Collections.Generic;
using System.Globalization;
using LionStudios.Localization;
using TMPro;
using UnityEngine;
using Xunit;

public class LocalizationTests : Scene
{
	static readonly List<SystemLanguage> Languages = new List<SystemLanguage> { SystemLanguage.English, SystemLanguage.French };

	static Strings NewStrings(string settings)
	{
		var strings = new GameObject("Strings").AddComponent<Strings>();
		JsonUtility.FromJsonOverwrite(settings, strings);
		return strings;
	}

	[Fact]
	public void LabelLocalizesInTheDeviceLanguageOrTheOverride()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		var strings = NewStrings("{\"availableLanguages\":[\"English\",\"French\"]}");
		Strings.ParseStringsFile(Languages);
		var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
		JsonUtility.FromJsonOverwrite("{\"keyword\":\"TITLE\"}", label.gameObject.AddComponent<LocalizeText>());
		Frames(1);
		Assert.Equal("Bon retour. Touchez pour jouer !", label.text);

		JsonUtility.FromJsonOverwrite("{\"overrideDeviceLanguage\":true,\"languageOverride\":\"English\"}", strings);
		Strings.ParseStringsFile(Languages);
		Assert.Equal("Welcome back. Tap to play!", Strings.Get("TITLE"));
	}

	[Fact]
	public void MissingKeyAndMissingResourceAreReported()
	{
		NewStrings("{\"availableLanguages\":[\"English\"]}");
		Strings.ParseStringsFile(Languages);
		Assert.Equal("KEY_DOES_NOT_EXIST", Strings.Get("NO_SUCH_KEY"));
		var error = Assert.Throws<Exception>(() => Strings.ParseStringsFile(Languages, "NoSuchStrings"));
		Assert.Contains("\"NoSuchStrings\" could not be found", error.Message);
	}
}

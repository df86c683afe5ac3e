/*
 * Checks the strings table and the labels that use it. Each test sets the device language through
 * CurrentUICulture and the Strings settings through JSON. It then parses a CSV resource, either
 * the default one or one written by WriteResource, and reads values back with Strings.Get or from
 * a label after a frame.
 */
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
		// On a French device the label takes the French text once a frame has run.
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		var strings = NewStrings("{\"availableLanguages\":[\"English\",\"French\"]}");
		Strings.ParseStringsFile(Languages);
		var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
		JsonUtility.FromJsonOverwrite("{\"keyword\":\"TITLE\"}", label.gameObject.AddComponent<LocalizeText>());
		Frames(1);
		Assert.Equal("Bon retour. Touchez pour jouer !", label.text);

		// With the override turned on, parsing again switches the table to English.
		JsonUtility.FromJsonOverwrite("{\"overrideDeviceLanguage\":true,\"languageOverride\":\"English\"}", strings);
		Strings.ParseStringsFile(Languages);
		Assert.Equal("Welcome back. Tap to play!", Strings.Get("TITLE"));
	}

	[Fact]
	public void MissingKeyAndMissingResourceAreReported()
	{
		NewStrings("{\"availableLanguages\":[\"English\"]}");
		Strings.ParseStringsFile(Languages);
		// A key that is not in the table gives the fixed text KEY_DOES_NOT_EXIST rather than
		// throwing.
		Assert.Equal("KEY_DOES_NOT_EXIST", Strings.Get("NO_SUCH_KEY"));
		// A resource name that cannot be found throws a plain Exception that quotes the name.
		var error = Assert.Throws<Exception>(() => Strings.ParseStringsFile(Languages, "NoSuchStrings"));
		Assert.Contains("\"NoSuchStrings\" could not be found", error.Message);
	}

	[Fact]
	public void TableTrimsIdsStripsOneQuoteEachSideAndKeepsCapslockSpans()
	{
		// The rows hold an id padded with spaces, a quoted text with doubled quotes and one extra
		// quote, an opening quote that is never closed, and a braced span.
		WriteResource("SlipStrings.csv", "ID,TRANSLATION_English\n SPACED ,spaced\nQUOTE,\"He said \"\"hi\"\"\"\"\nUNCLOSED,\"Hello\nSPAN,{hello world} end");
		NewStrings("{\"availableLanguages\":[\"English\"],\"capslockBlackList\":[\"English\"]}");
		Strings.ParseStringsFile(Languages, "SlipStrings");
		Assert.Equal("spaced", Strings.Get("SPACED"));
		// Doubled quotes and one quote on each side come off, leaving He said "hi".
		Assert.Equal("He said \"hi\"", Strings.Get("QUOTE"));
		// An opening quote with no closing one is dropped, leaving Hello.
		Assert.Equal("Hello", Strings.Get("UNCLOSED"));
		// The lower-case h inside the braces comes back capitalized, and the braces and the rest
		// of the span stay as written.
		Assert.Equal("{Hello world} end", Strings.Get("SPAN"));
	}

	[Fact]
	public void UnifiedChineseReadsTheChiColumnElseChiSmpl()
	{
		// On a zh-TW device with Chinese unified, the CHI column is read. A table that has only
		// CHI_SMPL is read from that column instead, and both values come back with a capital
		// first letter.
		CultureInfo.CurrentUICulture = new CultureInfo("zh-TW");
		NewStrings("{\"availableLanguages\":[\"Chinese\"],\"unifyChineseLanguages\":true}");
		WriteResource("ChiStrings.csv", "ID,TRANSLATION_English,TRANSLATION_CHI\nPLAY,play,chi");
		Strings.ParseStringsFile(Languages, "ChiStrings");
		Assert.Equal("Chi", Strings.Get("PLAY"));
		WriteResource("ChiSmplStrings.csv", "ID,TRANSLATION_CHI_SMPL\nPLAY,smpl");
		Strings.ParseStringsFile(Languages, "ChiSmplStrings");
		Assert.Equal("Smpl", Strings.Get("PLAY"));
	}

	[Fact]
	public void ChecksUseTheOverrideOnlyWhenItIsOn()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		// The override names English but is off, so on a French device both checks go by French.
		// Switching the override on makes both true, since English is on the caps lock blacklist.
		var strings = NewStrings("{\"languageOverride\":\"English\",\"capslockBlackList\":[\"English\"]}");
		Assert.False(Strings.CheckIfEnglish());
		Assert.False(Strings.CheckIfNotCapsLockText());
		JsonUtility.FromJsonOverwrite("{\"overrideDeviceLanguage\":true}", strings);
		Assert.True(Strings.CheckIfEnglish());
		Assert.True(Strings.CheckIfNotCapsLockText());
	}
}

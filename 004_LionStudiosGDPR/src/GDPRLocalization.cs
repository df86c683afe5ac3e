/*
 * Component listing the languages to load; ParseStrings passes that list to the Strings parser.
 */
using System.Collections.Generic;
using LionStudios.Localization;
using UnityEngine;

namespace LionStudios.GDPR {
	public class GDPRLocalization : MonoBehaviour {
		public List<SystemLanguage> availableLanguages;

		public void ParseStrings() {
			Strings.ParseStringsFile(availableLanguages);
		}
	}
}

/*
 * Project-wide settings asset for the GDPR prompt, covering the app name, banner height, prompt
 * prefab, fonts, colours, borders and privacy links. Get loads the asset from Resources once and
 * keeps it in a static field, and AddPrivacyLink adds to that cached asset's list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LionStudios.GDPR {
	public class GDPRSettings : ScriptableObject {
		public const string DirName = "LionStudios";
		public const string AssetDir = "Assets/LionStudios/Resources/";
		protected static GDPRSettings _Settings;

		[Header("GDPR Settings", order = 1)]
		[SerializeField] public string appName;
		[SerializeField] public float fixItBannerHeight;
		[SerializeField] public LionGDPR gdprPrefab;

		[Header("Font Settings")]
		[SerializeField] public Font font;
		[SerializeField] public float fontScale;
		[SerializeField] public Color titleFontColor;
		[SerializeField] public Color baseFontColor;

		[SerializeField] public Color secondaryColor;
		[SerializeField] public bool showBorders;
		[SerializeField] public Color backgroundColor;
		
		[Header("Privacy Links")]
		[SerializeField] public List<string> privacyLinks;

		public static GDPRSettings Get() {
			// Resources.Load returns null when no asset named GDPRSettings exists under a
			// Resources folder, so the cache stays empty and the next call tries to load again.
			if (_Settings == null) _Settings = Resources.Load<GDPRSettings>("GDPRSettings");
			return _Settings;
		}

		public static void AddPrivacyLink(string link) {
			// Skips a link already in the list, so registering the same link twice leaves one
			// entry.
			if (!Get().privacyLinks.Contains(link)) Get().privacyLinks.Add(link);
		}
	}
}

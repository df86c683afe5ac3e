using LionStudios.GDPR;
using LionStudios.Localization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's consent prompt, built in code as the prefab that the engine would load: it lies
/// under an inactive holder, so that none of its parts runs until it is instantiated.
/// </summary>
public static class GdprPrefab
{
	public static LionGDPR Build()
	{
		var holder = new GameObject("Prefabs");
		holder.SetActive(false);
		var root = Child(holder, "GDPR");
		var gdpr = root.AddComponent<LionGDPR>();
		JsonUtility.FromJsonOverwrite("{\"availableLanguages\":[\"English\",\"French\"]}", root.AddComponent<GDPRLocalization>());
		root.AddComponent<GDPRView>();
		gdpr._Panels = Child(root, "Panels");
		gdpr._Panels.SetActive(false);
		var consent = Child(gdpr._Panels, "Consent");
		Child(consent, "Title").AddComponent<Text>();
		var body = Child(consent, "Body").AddComponent<TextMeshProUGUI>();
		JsonUtility.FromJsonOverwrite("{\"keyword\":\"GDPR_BODY\"}", body.gameObject.AddComponent<LocalizeText>());
		gdpr._AnalyticsConsentToggle = Toggle(consent, "AnalyticsToggle");
		gdpr._AdConsentToggle = Toggle(consent, "AdsToggle");
		var links = Child(gdpr._Panels, "PrivacyLinks");
		links.AddComponent<PrivacyLinksView>();
		gdpr._Prompts = new[] { consent, links };
		gdpr._FixItBanner = Child(root, "FixItBanner");
		gdpr._FixItBanner.SetActive(false);
		GDPRSettings.Get().gdprPrefab = gdpr;
		return gdpr;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	static LionStudios.GDPR.Toggle Toggle(GameObject parent, string name)
	{
		var toggle = Child(parent, name).AddComponent<LionStudios.GDPR.Toggle>();
		toggle.on = Child(toggle.gameObject, "On");
		toggle.off = Child(toggle.gameObject, "Off");
		return toggle;
	}
}

/*
 * Drives the GDPR consent prompt and stores the player's completion, analytics consent and ad
 * consent. Initialize must run first, because it records the user status and loads the saved
 * Settings that the static consent properties and setters read. The prompt instance is created
 * from the settings prefab on demand and initialized once. Its buttons go through Accept or
 * Awesome to the static setters, which save after each change and raise the matching event. When a
 * consent is still withheld after completion, a fix-it banner is shown.
 */
using System;
using LionStudios.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace LionStudios.GDPR {
	public partial class LionGDPR : MonoBehaviour {
		[SerializeField] public GameObject[] _Prompts;
		[SerializeField] public Toggle _AnalyticsConsentToggle;
		[SerializeField] public Toggle _AdConsentToggle;
		[SerializeField] public GameObject _Panels;
		[SerializeField] public GameObject _FixItBanner;
		private static LionGDPR _Singleton;
		private bool _Initialized;

		public static bool CanShowGdpr {
			get { return Status == UserStatus.Applies; }
		}

		/// <summary>
		/// Loads the saved choices, then acts on whether the GDPR applies.
		/// </summary>
		public static void Initialize(UserStatus userStatus) {
			Status = userStatus;
			_PrivacySettings = Settings.Load();
			// When the GDPR does not apply, both consents are granted and the prompt is marked
			// completed without being shown; an unknown status only raises OnGDPRAppliesUnknown if
			// a handler is attached.
			if (userStatus == UserStatus.DoesNotApply) SetDoesNotApply();
			else if (userStatus == UserStatus.Unknown && OnGDPRAppliesUnknown != null) OnGDPRAppliesUnknown();
			else if (userStatus == UserStatus.Applies) GetGDPR().OnGameStart();
		}

		public static void Show() {
			GetGDPR().ShowDynamic();
		}

		public static void HideBanner() {
			if (_Singleton != null) _Singleton._FixItBanner.SetActive(false);
		}

		static void SetDoesNotApply() {
			SetAnalyticsConsent(true);
			SetAdConsent(true);
			SetGDPRCompleted();
		}

    public static event Action OnGDPRAppliesUnknown;

		public static UserStatus Status { get; private set; }

		public static bool Active {
			get { return _Singleton != null && _Singleton._Panels.activeSelf; }
		}

		public class Settings : PersistentData<Settings> {
			public bool completed;
			public bool analytics;
			public bool ads;
		}

		static Settings _PrivacySettings;

		public static event Action OnCompleted;
		public static event Action OnOpen;
		public static event Action OnClosed;

		public static event Action OnAnalyticsConsentUpdated;
		public static event Action OnAdConsentUpdated;

		/// <summary>
		/// The one prompt, instantiated once from the settings' prefab and set up once.
		/// </summary>
		public static LionGDPR GetGDPR() {
			if (_Singleton == null) _Singleton = Instantiate(GDPRSettings.Get().gdprPrefab);
			// The flag stops Init from running again, so the toggles are bound and the texts
			// localized only once per instance.
			if (!_Singleton._Initialized) _Singleton.Init();
			return _Singleton;
		}

		void Init() {
			_Initialized = true;
			// Each toggle gets a getter that reads the stored consent and the static setter that
			// changes it.
			_AnalyticsConsentToggle.Init(() => AnalyticsConsentGranted, SetAnalyticsConsent);
			_AdConsentToggle.Init(() => AdConsentGranted, SetAdConsent);
			SetTitleName();
			Localize();
			UpdateFormatting();
			SetFixItBannerHeight();
		}

		void SetTitleName() {
			foreach (var text in GetComponentsInChildren<Text>(true))
				if (text.name == "Title") text.text = GDPRSettings.Get().appName;
		}

		void OnGameStart() {
			// The prompt is not shown again at start once the loaded settings are marked
			// completed.
			if (!Completed) ShowDynamic();
		}

		void ShowDynamic() {
			ShowPrompt();
		}

		public void ShowPrompt(int prompt = 0) {
			_Panels.SetActive(true);
			SetActivePrompt(prompt);
			if (OnOpen != null) OnOpen();
		}

		public void Awesome() {
			SetAnalyticsConsent(true);
			SetAdConsent(true);
			Accept(true);
		}

		/// <summary>
		/// Completes the prompt; the policy banner shows while a consent is withheld.
		/// </summary>
		public void Accept(bool closePanel) {
			SetGDPRCompleted();
			if (closePanel) {
				_Panels.SetActive(false);
				if (OnClosed != null) OnClosed();
			}
			// Example: Awesome grants both consents before calling Accept, so no banner appears.
			// Accepting with ads switched off leaves AdConsentGranted false, so the banner is
			// shown.
			if (!AnalyticsConsentGranted || !AdConsentGranted) ShowPolicyBanner();
		}

		public void ShowPolicyBanner() {
			_FixItBanner.SetActive(true);
		}

		void SetFixItBannerHeight() {
			var rect = _FixItBanner.GetComponent<RectTransform>();
			rect.sizeDelta = new Vector2(rect.sizeDelta.x, GDPRSettings.Get().fixItBannerHeight);
		}

		public void Localize() {
			GetComponent<GDPRLocalization>().ParseStrings();
			foreach (var label in GetComponentsInChildren<LocalizeText>(true)) label.Localize();
		}

		public void UpdateFormatting() {
			foreach (var view in GetComponentsInChildren<GDPRView>(true)) view.UpdateFormatting();
		}

		void SetActivePrompt(int index) {
			// Only the prompt at index is active; an index outside the array hides every prompt.
			for (int i = 0; i < _Prompts.Length; i++) _Prompts[i].SetActive(i == index);
		}

		public static bool Completed {
			get { return _PrivacySettings.completed; }
		}

		static void SetGDPRCompleted() {
			_PrivacySettings.completed = true;
			// Each setter calls SaveLocal right after changing its field and before raising its
			// event, so event handlers read the updated value.
			_PrivacySettings.SaveLocal();
			if (OnCompleted != null) OnCompleted();
		}

		public static bool AdConsentGranted {
			get { return _PrivacySettings.ads; }
		}

		static void SetAdConsent(bool value) {
			_PrivacySettings.ads = value;
			_PrivacySettings.SaveLocal();
			if (OnAdConsentUpdated != null) OnAdConsentUpdated();
		}

		public static bool AnalyticsConsentGranted {
			get { return _PrivacySettings.analytics; }
		}

		static void SetAnalyticsConsent(bool value) {
			_PrivacySettings.analytics = value;
			_PrivacySettings.SaveLocal();
			if (OnAnalyticsConsentUpdated != null) OnAnalyticsConsentUpdated();
		}
	}
}

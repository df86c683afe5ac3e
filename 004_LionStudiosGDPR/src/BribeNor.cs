using System;
using UnityEngine;

namespace LionStudios.GDPR {
	public partial class BribeNor : MonoBehaviour {
		/// <summary>
		/// Public and serialized, so other scripts can read or replace these references.
		/// </summary>
		[SerializeField] public GameObject[] _Prompts;
		[SerializeField] public Toggle _AnalyticsConsentToggle;
		[SerializeField] public Toggle _AdConsentToggle;
		[SerializeField] public GameObject _Panels;
		[SerializeField] public GameObject _FixItBanner;
		/// <summary>
		/// Static, so the static members below share one instance.
		/// </summary>
		private static BribeNor _Singleton;
		private bool _Initialized;

		public static bool CanShowGdpr {
			get { return default; }
		}

		public static void Initialize(UserStatus userStatus) {}

		public static void Show() {}

		public static void HideBanner() {}

		static void SetDoesNotApply() {}

    public static event Action OnGDPRAppliesUnknown;

		/// <summary>
		/// Readable from anywhere, but only this class can assign it.
		/// </summary>
		public static UserStatus Status { get; private set; }

		public static bool Active {
			get { return default; }
		}

		/// <summary>
		/// Passes itself as T, so PersistentData&lt;T&gt; works with this concrete type.
		/// </summary>
		public class Settings : PersistentData<Settings> {
			public bool completed;
			public bool analytics;
			public bool ads;
		}

		static Settings _PrivacySettings;

		/// <summary>
		/// Static events keep their subscribers alive until they unsubscribe.
		/// </summary>
		public static event Action OnCompleted;
		public static event Action OnOpen;
		public static event Action OnClosed;

		public static event Action OnAnalyticsConsentUpdated;
		public static event Action OnAdConsentUpdated;

		public static BribeNor GetGDPR() {
			return default;
		}

		void Init() {}

		void SetTitleName() {}

		void OnGameStart() {}

		void ShowDynamic() {}

		/// <summary>
		/// Calling without an argument selects prompt 0.
		/// </summary>
		public void ShowPrompt(int prompt = 0) {}

		public void Awesome() {}

		public void Accept(bool closePanel) {}

		public void ShowPolicyBanner() {}

		void SetFixItBannerHeight() {}

		public void Localize() {}

		public void UpdateFormatting() {}

		void SetActivePrompt(int index) {}

		public static bool Completed {
			get { return default; }
		}

		static void SetGDPRCompleted() {}

		public static bool AdConsentGranted {
			get { return default; }
		}

		static void SetAdConsent(bool value) {}

		public static bool AnalyticsConsentGranted {
			get { return default; }
		}

		static void SetAnalyticsConsent(bool value) {}
	}
}

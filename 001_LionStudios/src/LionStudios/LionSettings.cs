using System;
using UnityEngine;
using UnityEngine.Serialization;
using Debugger = LionStudios.Debugging.LionDebugger;
using DebugLogLevel = LionStudios.Debugging.LionDebug.DebugLogLevel;

namespace LionStudios
{
    public partial class LionSettings : ScriptableObject
    {
        public const string AUTO_UPDATE_ENABLED_KEY = "com.lionstudios.auto_update_enabled";
        public const string LK_LAST_INSTALL_VERSION = "com.lionstudios.lk_last_install_version";
        
        public const string DirName = "LionStudios";

        public const string AssetDir = "Assets/" + DirName + "/Resources/";

        protected static LionSettings _Settings;

        [SerializeField]
        private GeneralSettings _General = new GeneralSettings();

        [SerializeField]
        private RemoteConfig _RemoteConfig = new RemoteConfig();

        [SerializeField]
        private AppLovin _AppLovin = new AppLovin();

        [SerializeField]
        private InAppReview _InAppReview = new InAppReview();

        [SerializeField]
        private Debugging _Debugging = new Debugging();

        public float CrossPromoXPosition;
        public float CrossPromoYPosition;
        public float CrossPromoWidthPercentage;
        public float CrossPromoHeightPercentage;
        public float CrossPromoRotation;

        /// <summary>
        /// The one settings asset, loaded once from Resources; a new instance with the defaults where there is none.
        /// </summary>
        public static LionSettings Get()
        {
            if (_Settings == null)
            {
                _Settings = Resources.Load<LionSettings>("LionSettings");
                if (_Settings == null)
                    _Settings = CreateInstance<LionSettings>();
            }
            return _Settings;
        }

        #region Settings Classes

        [Serializable]
        public class GeneralSettings
        {
            [SerializeField]
            private bool _UseMultiDexSupport;
	
            public static bool UseMultiDexSupport => Get()._General._UseMultiDexSupport;

            [SerializeField]
            private bool _OverrideGradlePluginVersion;
	
            [FormerlySerializedAs("_LionPlayerDataOverride")]
            [SerializeField]
            private string _GradlePluginOverride;

            public static bool OverrideGradlePluginVersion => Get()._General._OverrideGradlePluginVersion;
            public static bool UseProGuard => Get()._General._UseProGuard;
            public static string GradlePluginOverride
            {
                get => Get()._General._GradlePluginOverride;
                set => Get()._General._GradlePluginOverride = value;
            }
	
            [SerializeField]
            private bool _UseProGuard;
        }
        
        [Serializable]
        public class RemoteConfig
        {
            [SerializeField]
            private float _MinimumInterstitialInterval;
            [SerializeField]
            private float _RVInterstitialTimer;
            [SerializeField]
            private float _InterstitialStartTimer;
            [SerializeField]
            private int _InterstitialStartLevel;
            [SerializeField]
            private bool _BannersDisabled;

            public static float MinimumInterstitialInterval => Get()._RemoteConfig._MinimumInterstitialInterval;
            public static float RVInterstitialTimer => Get()._RemoteConfig._RVInterstitialTimer;
            public static float InterstitialStartTimer => Get()._RemoteConfig._InterstitialStartTimer;
            public static int InterstitialStartLevel => Get()._RemoteConfig._InterstitialStartLevel;
            public static bool BannersDisabled => Get()._RemoteConfig._BannersDisabled;
        }

        [Serializable]
        public class AppLovin
        {
            [SerializeField]
            private bool _Enabled;

            [SerializeField]
            private string _SDKKey;

            [SerializeField]
            private bool _MaxAdReviewEnabled;

            [SerializeField]
            private Color _BannerAdBackgroundColor = new Color(0, 255, 0);

            [SerializeField]
            private string _iOSRewardedAdUnitId;

            [SerializeField]
            private string _iOSInterstitialAdUnitId;

            [SerializeField] private string _iOSBannerAdUnitId;

            [SerializeField]
            private string _AndroidRewardedAdUnitId;

            [SerializeField]
            private string _AndroidInterstitialAdUnitId;

            [SerializeField] private string _AndroidBannerAdUnitId;

            [SerializeField]
            private string _iOSAdMobAppId;

            [SerializeField]
            private string _AndroidAdMobAppId;

            public static bool Enabled => Get()._AppLovin._Enabled;
            public static string SDKKey => Get()._AppLovin._SDKKey;
            public static bool MaxAdReviewEnabled => Get()._AppLovin._MaxAdReviewEnabled;
            public static Color BannerAdBackgroundColor => Get()._AppLovin._BannerAdBackgroundColor;

            public static string RewardedAdUnitId
            {
                get
                {
                    var appLovin = Get()._AppLovin;
#if UNITY_IOS
                return appLovin._iOSRewardedAdUnitId;
#else
                    return appLovin._AndroidRewardedAdUnitId;
#endif
                }
            }

            public static string InterstitialAdUnitId
            {
                get
                {
                    var appLovin = Get()._AppLovin;
#if UNITY_IOS
                return appLovin._iOSInterstitialAdUnitId;
#else
                    return appLovin._AndroidInterstitialAdUnitId;
#endif
                }
            }

            public static string BannerAdUnitId
            {
                get
                {
                    var appLovin = Get()._AppLovin;
#if UNITY_IOS
                return appLovin._iOSBannerAdUnitId;
#else
                    return appLovin._AndroidBannerAdUnitId;
#endif
                }
            }
        }

        [Serializable]
        public class InAppReview
        {
            [SerializeField]
            private bool _Enabled;

            public static bool Enabled => Get()._InAppReview._Enabled;
        }

        [Serializable]
        public class Debugging
        {
            [SerializeField]
            private bool _EnableDebugger;
            [SerializeField]
            private bool _ShowAtStartup;
            [SerializeField]
            private DebugLogLevel _DebugLevel = DebugLogLevel.Error;
            [SerializeField]
            private Debugger _Prefab;

            public static Debugger Prefab => Get()._Debugging._Prefab;

            public static bool EnableDebugger => Get()._Debugging._EnableDebugger;

            public static bool ShowAtStartup => Get()._Debugging._ShowAtStartup;

            public static DebugLogLevel DebugLevel => Get()._Debugging._DebugLevel;
        }

        #endregion
    }
}

using UnityEngine;
using System.Linq;
using System.Collections.Concurrent;
using System;
using System.IO;
using System.Text.RegularExpressions;

#if LION_ADS_DEMO
using UAds.Demo;
#endif


namespace LionStudios.Runtime.Debugging
{
    public class LionLogger : MonoBehaviour
    {
        static LionLogger inst;
        private static string _logs;

        private bool _isShowing; 
        private string _searchQuery;
        private Rect _loggerWindow;
        private Vector2 _scrollPosition;
        private GUIStyle _logStyleDefault;
        private GUIStyle _logStyleInvert;
        private GUIStyle _logStyleScrollView;
        private float _designWidth;
        private float _designHeight;
        private bool _isFullscreen;

        string LogExportPath => Application.persistentDataPath + "/lastTestRunLogs.txt";

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void OnAppStart()
        {
            #if LION_ADS_DEMO
            if (LionDevSettings.FindOrLoadInstance.IsDevToolsEnabled)
            {
                Application.logMessageReceived += OnLogRecieved;
                _logs = string.Empty;
            }
            #endif
        }

        /// <summary>
        /// Opens the Logging UI
        /// </summary>
        public static void Show(bool ignoreInstallMode = false)
        {
            if (inst != null) return;
            if (!LionDevSettings.FindOrLoadInstance.IsDevToolsEnabled) return;
#if LION_ADS_DEMO
            inst = new GameObject("LionLogger_UI").AddComponent<LionLogger>();
#endif
        }

        /// <summary>
        /// Hides the Logging UI
        /// </summary>
        public static void Hide()
        {
            if (inst != null) Destroy(inst.gameObject);
        }

        public static void ExportLog(string path)
        {
            File.WriteAllText(path, _logs);
        }

        #region Drawing Methods
        #if LION_ADS_DEMO
        private static void OnLogRecieved(string message, string stackTrace, LogType type)
        {
            // Hide self logs
            if (message.Contains("???")) 
            { 
                return; 
            }

            var newlines = _logs.Count(x => x == '\n');
            if (newlines >= 100000)
            {
                _logs = _logs.Substring(_logs.IndexOf('\n') + 1);
            }

            switch (type)
            {
                case LogType.Error:
                    // Remove plugin logs
                    message = Regex.Replace(message, @"<color=green>(.*?)<\/color>", string.Empty);
                    
                    _logs += $"<color=red>{DateTime.Now.ToString("[HH:mm:ss]")} [{type.ToString().ToUpper()}]: {message}";
                    break;
                case LogType.Exception:
                    // Remove plugin logs
                    message = Regex.Replace(message, @"<color=grey>(.*?)<\/color>", string.Empty);
                    _logs += $"<color=red>{DateTime.Now.ToString("[HH:mm:ss]")} [{type.ToString().ToUpper()}]: {message}";
                    break;
                default:
                    message = Regex.Replace(message, @"<color=#4dc9f2>(.*?)<\/color>", string.Empty);
                    // Remove all color from logs
                    message = Regex.Replace(message, @"<color(.*?)>(.*?)<\/color>", string.Empty);
                    _logs += $"{DateTime.Now.ToString("[HH:mm:ss]")} [LOG]:{message}";
                    break;
            }

            _logs += "\n\n";
        }
        #endif

        private void Awake()
        {
            _designWidth = Screen.width;
            _designHeight = Screen.height;
            _loggerWindow = new Rect(Screen.width / 50, Screen.height / 50, Screen.width, Screen.height);
        }

        private void OnGUI()
        {
            _loggerWindow = GUI.Window(0, _loggerWindow, DoLoggerWindow, $"Lion Logger v{RalmeRex.Version.VERSION}");
        }

        private Texture2D MakeTex(int width, int height, Color col)
        {
            Color[] pix = new Color[width * height];
            for (int i = 0; i < pix.Length; ++i)
            {
                pix[i] = col;
            }
            Texture2D result = new Texture2D(width, height);
            result.SetPixels(pix);
            result.Apply();
            return result;
        }

        private void DoLoggerWindow(int windowId)
        {
            if (_logStyleDefault == null || _logStyleInvert == null)
            {
                _logStyleDefault = new GUIStyle(GUI.skin.label);
                _logStyleDefault.stretchHeight = false;
                _logStyleDefault.stretchWidth = true;
                _logStyleDefault.wordWrap = true;

                _logStyleInvert = new GUIStyle(_logStyleDefault);
                var invert = new Texture2D(1, 1);
                invert.SetPixel(0, 0, Color.white);
                invert.Apply();
                _logStyleInvert.normal.background = invert;
            }

            if (_logStyleScrollView == null)
            {
                _logStyleScrollView = new GUIStyle(GUI.skin.label);
                _logStyleScrollView.stretchHeight = false;
                _logStyleScrollView.stretchWidth = true;
                _logStyleScrollView.wordWrap = false;
            }

            DrawHeader();
            DrawLog();
            DrawFooter();

            GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
        }

        private void DrawHeader()
        {
            var defFontSize = GUI.skin.label.fontSize;
            var defBackgroundColor = GUI.backgroundColor;

            _logStyleDefault.fontSize = (int)(defFontSize * _designHeight / Screen.height);
            _logStyleInvert.fontSize = (int)(defFontSize * _designHeight / Screen.height);

            GUI.backgroundColor = new Color(0.05f, 0.05f, 0.05f);
            GUI.Box(new Rect(0, 0, _designWidth, 50f / Screen.height * _designHeight), "");
            GUI.backgroundColor = defBackgroundColor;

            var on = LionDevSettings.FindOrLoadInstance.IsDevToolsEnabled;
            GUI.color = on ? new Color(0.25f, 0.75f, 0.25f) : new Color(0.75f, 0.25f, 0.25f);
            if (GUI.Button(new Rect(10f / Screen.width * _designWidth, 0, 50f / Screen.width * _designWidth, 25f / Screen.height * _designHeight), "Dev"))
            {
                LionDevSettings.FindOrLoadInstance.IsDevToolsEnabled = !on;
                if (Application.isEditor)
                {
#if UNITY_EDITOR
                    UnityEditor.EditorUtility.SetDirty(LionDevSettings.FindOrLoadInstance);
                    UnityEditor.AssetDatabase.SaveAssetIfDirty(LionDevSettings.FindOrLoadInstance);
#endif
                }
            }
            GUI.color = new Color(0f, 0.5f, 1f);
            if (GUI.Button(new Rect(10f / Screen.width * _designWidth, 25f / Screen.height * _designHeight, 50f / Screen.width * _designWidth, 25f / Screen.height * _designHeight), "Font"))
            {
                _logStyleDefault.fontSize = (int)(defFontSize * _designHeight / Screen.height);
                _logStyleInvert.fontSize = (int)(defFontSize * _designHeight / Screen.height);

                _logStyleScrollView.fontSize = (int)(defFontSize * _designHeight / Screen.height);
                GUI.skin.label.fontSize = (int)(defFontSize * _designHeight / Screen.height);
            }

            // Top Bar
            GUILayout.BeginArea(new Rect(0, 0, _designWidth, 50));
            {
                GUILayout.BeginHorizontal();
                {
                    GUI.color = new Color(0f, 0.5f, 1f);
                    if (GUILayout.Button("Export", GUILayout.Width(75), GUILayout.Height(25)))
                    {
                        ExportLog(LogExportPath);
                    }

                    GUI.color = new Color(0f, 0.5f, 1f);
                    if (GUILayout.Button("Clear", GUILayout.Width(75), GUILayout.Height(25)))
                    {
                        _logs = string.Empty;
                    }

                    GUILayout.FlexibleSpace();
                    GUI.color = new Color(0f, 0.5f, 1f);
                    if (GUILayout.Button("Freeze Logs", GUILayout.Width(150), GUILayout.Height(25)))
                    {
                        _isShowing = !_isShowing;
                        if (!_isShowing)
                        {
                            _loggerWindow = new Rect(Screen.width / 50, Screen.height / 50, Screen.width, Screen.height);
                        }
                    }

                    GUI.color = new Color(0f, 0.5f, 1f);
                    if (GUILayout.Button($"{(_isFullscreen ? "Hide Footer" : "Show Footer")}", GUILayout.Width(150), GUILayout.Height(25)))
                    {
                        _isFullscreen ^= true;
                        if (_isFullscreen)
                        {
                            _loggerWindow = new Rect(0, _designHeight * 0.325f - 50, 1, 1);
                        }
                        else
                        {
                            _loggerWindow = new Rect(Screen.width / 50, Screen.height / 50, Screen.width, Screen.height);
                        }
                    }
                }
                GUILayout.EndHorizontal();
            }
            GUILayout.EndArea();
        } 

        private void DrawLog()
        {
            if (_logStyleScrollView == null)
                _logStyleScrollView = new GUIStyle(GUI.skin.label);

            GUILayout.BeginArea(new Rect(0, 50, _designWidth, _designHeight - 50));
            {
                _scrollPosition = GUILayout.BeginScrollView(_scrollPosition);
                {
                    if (string.IsNullOrWhiteSpace(_logs))
                    {
                        GUILayout.Label($"Waiting for logs...({Environment.NewLine} - Make sure `Settings -> Lion Studios Settings -> Enable Dev Tools` is on");
                    }
                    else
                    {
                        var id = 0;
                        foreach (var log in _logs.Split('\n').Reverse().ToList())
                        {
                            GUI.color = id % 2 == 0 ? Color.grey : Color.white;
                            GUILayout.Label(log, (string.IsNullOrWhiteSpace(_searchQuery) || log.ToLower().Contains(_searchQuery.ToLower())) ? _logStyleDefault : _logStyleInvert);

                            id++;
                        }
                        GUI.color = Color.white;
                    }
                }
                GUILayout.EndScrollView();
            }
            GUILayout.EndArea();
        }

        private void DrawFooter()
        {
            GUILayout.BeginArea(new Rect(0, _designHeight - 20, _designWidth, 20));
            {
                GUILayout.BeginHorizontal();
                {
                    GUILayout.Label("Search logs:", GUILayout.Width(150), GUILayout.Height(25));
                    _searchQuery = GUILayout.TextField(_searchQuery, GUILayout.Height(25));
                }
                GUILayout.EndHorizontal();
            }
            GUILayout.EndArea();
        }
        #endregion
    }
}

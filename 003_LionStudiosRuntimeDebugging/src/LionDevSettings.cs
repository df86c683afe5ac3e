using UnityEngine;

namespace LionStudios.Runtime.Debugging
{
    /// <summary>
    /// Whether the dev tools (the log viewer) are on: the asset in Resources, else a new instance.
    /// </summary>
    public class LionDevSettings : ScriptableObject
    {
        static LionDevSettings _Instance;

        public bool IsDevToolsEnabled;

        public static LionDevSettings FindOrLoadInstance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = Resources.Load<LionDevSettings>("LionDevSettings");
                    if (_Instance == null)
                        _Instance = CreateInstance<LionDevSettings>();
                }
                return _Instance;
            }
        }
    }
}

/*
 * Sets the TMP_Text component on this GameObject to the translation Strings.Get returns for the
 * serialized keyword, on Start and whenever Localize is called.
 */
using UnityEngine;
using TMPro;


namespace LionStudios.Localization
{
    public class LocalizeText : MonoBehaviour
    {
        [SerializeField, Tooltip("Key used to lookup translation from Strings.csv file")] private string keyword;
 
        private bool _Localized = false;

        void Start()
        {
            Localize();
        }

        public void Localize()
        {
            GetComponent<TMP_Text>().text = Strings.Get(keyword);
        }
    }
}

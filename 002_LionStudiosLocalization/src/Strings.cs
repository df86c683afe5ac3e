/*
 * Loads a comma-separated translation table from a Resources text asset into a static key-to-text
 * dictionary and serves lookups from it through a singleton MonoBehaviour. The first Strings to
 * run Awake becomes Instance, and ParseStringsFile must then be called before Get can return real
 * text, since the dictionary stays null until a parse. Parsing picks the effective language
 * (inspector override, unified Chinese, or device), finds the ID and TRANSLATION_ columns in the
 * header, and cleans each cell: outer and doubled quotes, comma entities, and one of two
 * capitalisation passes chosen by capslockBlackList. CheckIfEnglish and CheckIfNotCapsLockText
 * reuse the same language choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;


namespace LionStudios.Localization
{
    [Serializable]
    public class Strings : MonoBehaviour
    {
        /// <summary>
        /// Set by the first Awake; later instances leave it unchanged and are never reached through
        /// the static API.
        /// </summary>
        private static Strings strings;
        [SerializeField, Tooltip("If checked, the Language Override will be used to represent what language the translation should focus on (This is primarily for Editor Tesing only)")]
        private bool overrideDeviceLanguage;
        /// <summary>
        /// Ignored while it is Unknown, even when overrideDeviceLanguage is checked.
        /// </summary>
        [SerializeField] private SystemLanguage languageOverride;
        /// <summary>
        /// The parser only checks this for null, which selects the fallback branch; an empty list
        /// only changes the missing-file exception message.
        /// </summary>
        [SerializeField] private List<SystemLanguage> availableLanguages;
        /// <summary>
        /// Languages listed here keep their {capslock} tags and get the bracket-capitalising pass;
        /// every other language gets the tags removed and sentence-start capitalisation.
        /// </summary>
        [SerializeField] private List<SystemLanguage> capslockBlackList;
        [SerializeField, Tooltip("Chinese language is represented by CHI or CHI_SMPL in the translations file. This setting will either treat those values as the same thing for you or not. This is a base assumption to make since they both mean the same thing in the game world.")]
        private bool unifyChineseLanguages;
        /// <summary>
        /// Kept only so the missing-key warning can name the file.
        /// </summary>
        private static string stringsResourceFileName;
        /// <summary>
        /// Static, so all instances share it; null until the first parse, then replaced by a new
        /// dictionary at the start of each parse.
        /// </summary>
        private static Dictionary<string, string> translations;
        /// <summary>
        /// Header positions found by SetIndicies; Array.IndexOf leaves -1 when the header has no
        /// such cell.
        /// </summary>
        private int idIdx;
        private int translationIdx;
        
        public static Strings Instance => strings;
        /// <summary>
        /// Returns the serialized list itself, so a caller's changes affect later parses.
        /// </summary>
        public List<SystemLanguage> CapslockBlackList => capslockBlackList;

        private void Awake() {
            if (strings == null) {
                strings = this;
            }
        }
        /// <summary>
        /// Returns the sentinel STRINGS_INSTANCE_NULL instead of throwing when no instance has
        /// registered.
        /// </summary>
        public static string Get(string keyword)
        {
            if (Instance == null)
            {
                Debug.LogWarning("[LionStudios::Localization::Strings] Strings Instance is null! Please make sure the 'LionStudios_Localization' prefab is in the first scene that loads in your game!");
                return "STRINGS_INSTANCE_NULL";
            }
            return Instance.GetImpl(keyword);
        }

        /// <summary>
        /// Returns KEY_DOES_NOT_EXIST when nothing has been parsed yet or the key is absent; the
        /// default Dictionary comparer makes the lookup case-sensitive, and a null keyword throws
        /// at Trim.
        /// </summary>
        private string GetImpl(string keyword)
        {
            // Keys are trimmed before lookup, as the stored IDs are.
            keyword = keyword.Trim();
            

            if (translations != null && translations.ContainsKey(keyword)) return translations[keyword];
            
            Debug.LogWarning("[LionStudios::Localization::Strings] Key does not exist: '" + keyword + "' is missing from resource file '" + stringsResourceFileName + "'.");
            return "KEY_DOES_NOT_EXIST";
        }
        /// <summary>
        /// Resources.Load takes the asset path without extension, relative to a Resources folder;
        /// expectedLanguages is only used in the log line written when the asset is missing.
        /// </summary>
        public static void ParseStringsFile(List<SystemLanguage> expectedLanguages, string resourceFileName = "Strings")
        {
            stringsResourceFileName = resourceFileName;
            TextAsset textAsset;
            if ((textAsset = Resources.Load<TextAsset>(resourceFileName)) == null)
            {
                if (expectedLanguages.Count == 0)
                    Debug.Log("Expecting: 0");
                else
                    Debug.Log("Expecting: " + expectedLanguages[0]);
                // The message depends on whether availableLanguages is empty; either way the
                // exception ends the call before translations is touched, so earlier entries
                // remain.
                throw new Exception((Instance.availableLanguages.Count == 0 ? "[LionStudios::Localization::Strings] There are 0 Strings Available Languages added for \"" + StackTraceUtility.ExtractStackTrace() + "\". Resource at \"Resources/" + resourceFileName + "\" not found." : "[LionStudios::Localization::Strings] Resource \"" + resourceFileName + "\" could not be found") + ".");
            }
            Instance.ParseStringsFileImpl(textAsset);
        }
        private void ParseStringsFileImpl(TextAsset dataset)
        {
            if (dataset == null)
                return;
            translations = new Dictionary<string, string>();

            // Empty lines are kept and split into one empty cell, so the row-length check below
            // skips them whenever the needed column is past the first.
            string[] lines = dataset.text.Split(new string[]
            {
                "\r\n",
                "\n"
            }, StringSplitOptions.None);
            // Header cells are matched exactly, without trimming, against ID and TRANSLATION_
            // names.
            string[] headerRow = lines[0].Split(',');
            SystemLanguage deviceLanguage = Application.systemLanguage;
            if (Application.isEditor)
                Debug.Log("OverrideDeviceLanguage: " + overrideDeviceLanguage + "\nLanguageOverride: " + languageOverride + "\nDeviceLanguage: " + Application.systemLanguage + "\n");

            // Example: no override, unifyChineseLanguages on, device ChineseTraditional gives
            // Chinese, whose column SetIndicies looks up as TRANSLATION_CHI.
            if (Instance != null && Instance.overrideDeviceLanguage && Instance.languageOverride != SystemLanguage.Unknown)
            {
                deviceLanguage = languageOverride;   
            }
            else if (UnifyChineseLanguageDesignations(Application.systemLanguage) != SystemLanguage.Unknown)
                deviceLanguage = UnifyChineseLanguageDesignations(Application.systemLanguage);
            // Only whether the list is null is read here; its contents choose nothing.
            if (availableLanguages != null)
            {
                SetIndicies(headerRow, deviceLanguage);
                // A missing language column is fatal: the header cells are logged and the
                // exception leaves translations as the new empty dictionary.
                if (translationIdx == -1)
                {
                    foreach (string str in headerRow)
                        Debug.Log(str);
                    throw new Exception("[LionStudios::Localization::Strings] No translation for the specified device language was found in the resource file.");
                }
                // Rows are split on plain commas, so a quoted cell containing a comma shifts
                // columns; commas inside text are written as &#44; and restored after. The row
                // defining the random sentence is read first, so earlier rows can use it.
                foreach (string line in lines.Skip(1).OrderBy(line => line.Split(',').ElementAtOrDefault(idIdx)?.Trim() != "CAPSLOCKBLACKLIST_RANDOM_SENTENCE"))
                {
                    string[] row = line.Split(',');
                    // Rows too short to hold both the ID cell and the translation cell are skipped
                    // without a warning.
                    if (row.Length <= translationIdx || row.Length <= idIdx)
                        continue;
                    string translation = row[translationIdx];
                    // Strips one opening quote and one closing quote, where there is one, then
                    // collapses doubled quotes.
                    if (translation.Length > 0 && translation[0] == '"')
                    {
                        translation = translation.Substring(1);
                        if (translation.Length > 0 && translation[translation.Length - 1] == '"')
                            translation = translation.Substring(0, translation.Length - 1);
                        // Example: cell "Say ""hi""" loses its outer quotes to Say ""hi"", and
                        // each "" then becomes one quote, giving Say "hi".
                        translation = Regex.Replace(Regex.Replace(translation, "(\"|)(\"\")", "\""), "^(\"\")", "");
                    }
                    translation = Regex.Replace(translation, "&#44;", ",");
                    // For blacklisted languages {random_sentence} takes the stored random-sentence
                    // text, or KEY_DOES_NOT_EXIST when the file has no such row.
                    if (capslockBlackList.Contains(deviceLanguage))
                    {
                        translation = translation.Replace("{random_sentence}", Instance.GetImpl("CAPSLOCKBLACKLIST_RANDOM_SENTENCE"));
                        // Every brace becomes a bracket here and every bracket a brace after the
                        // pass, so a literal [ or ] in the text also leaves as { or }.
                        translation = Regex.Replace(translation, "{", "[");
                        translation = Regex.Replace(translation, "}", "]");
                        // Keeps each bracketed span's text and uppercases its first character.
                        translation = Regex.Replace(translation, "([\\[][^.!?])([^.!?]*[a-z])([^.!?]*[\\]])", match => match.Groups[1].Value.ToUpper() + match.Groups[2].Value + match.Groups[3].Value);
                        translation = Regex.Replace(translation, "[\\[]", "{");
                        translation = Regex.Replace(translation, "[\\]]", "}");
                    }
                    else
                    {
                        // Removes the {capslock} and {/capslock} markers, then uppercases the
                        // character after each [, the first character after . : ! or ? plus
                        // whitespace, and the first character of the text; e.g. hello. world
                        // becomes Hello. World.
                        translation = Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(translation, "{capslock}", ""), "{/capslock}", ""), "[\\[][^.!?]", m => m.Value.ToUpper()), "[.:!?]\\s+[^.!?:]", m => m.Value.ToUpper()), "^[^.!?:]", m => m.Value.ToUpper());
                    }
                    // Dictionary.Add throws on a repeated trimmed ID, which ends the parse with
                    // only the rows already stored.
                    translations.Add(row[idIdx].Trim(), translation);
                    
                }
                if (Application.isEditor)
                    Debug.Log("[LionStudios::Localization::Strings] Translations swapped to: " + deviceLanguage);
            }
            else
            {
                // Distinct cells of every line, header cells included.
                string[] cells = lines.SelectMany(line => line.Split(',')).Distinct().ToArray();
                // For each header column after the first, data lines are scanned until one gives a
                // non-empty cell in that column; each scanned line needs at least column + 1
                // cells, or row[column] throws.
                for (int column = 1; column < headerRow.Length; ++column)
                {
                    bool untranslated = true;
                    for (int lineIdx = 1; lineIdx < lines.Length; ++lineIdx)
                    {
                        if (!translations.ContainsKey(cells[column - 1]))
                        {
                            string[] row = lines[lineIdx].Split(',');
                            if (row.Length > 0)
                            {
                                string translation = row[column];
                                if (translation != "")
                                {
                                    untranslated = false;
                                    // Doubled quotes are collapsed before the outer quotes are
                                    // stripped, so "Say ""hi""" also ends as Say "hi".
                                    translation = translation.Replace("\"\"", "\"");
                                    if (translation.Length > 0 && translation[0] == '"')
                                        translation = translation.Substring(1);
                                    if (translation.Length > 0 && translation[translation.Length - 1] == '"')
                                        translation = translation.Substring(0, translation.Length - 1);
                                    if (capslockBlackList.Contains(deviceLanguage))
                                    {
                                        translation = translation.Replace("{random_sentence}", Instance.GetImpl("CAPSLOCKBLACKLIST_RANDOM_SENTENCE"));
                                        translation = Regex.Replace(translation, "{", "[");
                                        translation = Regex.Replace(translation, "}", "]");
                                        for (int i = 0; i < 10000; i++) {
                                            try {
                                                translation = Regex.Replace(translation, "([\\[][^.!?])([^.!?]*[a-z])([^.!?]*[\\]])", match => "[" + (match.Groups[2].Value.Substring(0, 1).ToUpper() + match.Groups[2].Value.Substring(1)) + "]");
                                            }
                                            catch (Exception e)
                                            {
                                                ;
                                            }
                                        }
                                        
                                        translation = Regex.Replace(translation, "[\\[]", "{");
                                        translation = Regex.Replace(translation, "[\\]]", "}");
                                    }
                                    else
                                        translation = Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(translation, "{capslock}", ""), "{/capslock}", ""), "[\\[][^.!?]", m => m.Value.ToUpper()), "[.:!?]\\s+[^.!?:]", m => m.Value.ToUpper()), "^[^.!?:]", m => m.Value.ToUpper());
                                }
                            }
                        }
                            
                        if (!untranslated)
                            break;
                        
                    }
                }
                if (Application.isEditor)
                    Debug.Log("[LionStudios::Localization::Strings] Translations remain using auto-detected device language: " + deviceLanguage);
            }
        }
        /// <summary>
        /// Exact, case-sensitive header match; e.g. English looks for TRANSLATION_English, and
        /// Chinese with unifying on looks for TRANSLATION_CHI.
        /// </summary>
        private void SetIndicies(string[] headerRow, SystemLanguage deviceLanguage)
        {
            idIdx = Array.IndexOf(headerRow, "ID");
            translationIdx = Array.IndexOf(headerRow, "TRANSLATION_" + FormatKey(deviceLanguage.ToString()));
            // The unified Chinese reads the CHI column, or CHI_SMPL where the file has only that.
            if (translationIdx == -1 && FormatKey(deviceLanguage.ToString()) == "CHI")
                translationIdx = Array.IndexOf(headerRow, "TRANSLATION_CHI_SMPL");
        }

        /// <summary>
        /// Unknown is what callers read as no mapping, both when unifying is off and for
        /// non-Chinese languages.
        /// </summary>
        private SystemLanguage UnifyChineseLanguageDesignations(SystemLanguage language)
        {
            if (!unifyChineseLanguages) return SystemLanguage.Unknown;
            
            if (language == SystemLanguage.Chinese || language == SystemLanguage.ChineseSimplified || language == SystemLanguage.ChineseTraditional)
                return SystemLanguage.Chinese;

            return SystemLanguage.Unknown;
        }
        
        /// <summary>
        /// Builds the language part of a TRANSLATION_ column name from an enum name, with spaces
        /// removed.
        /// </summary>
        private string FormatKey(string rawKey) {
            var formattedKey = rawKey.Replace(" ", string.Empty);
            // The file names the unified Chinese CHI (or CHI_SMPL, tried by SetIndicies).
            if (unifyChineseLanguages && formattedKey == "Chinese") {
                formattedKey = "CHI";   
            }
            return formattedKey;
        }

        public static bool CheckIfEnglish() {
            // Without an instance it falls back to the raw device language, with no override or
            // Chinese unification.
            if (Instance != null) return Instance.Language == SystemLanguage.English;
            return Application.systemLanguage == SystemLanguage.English;
        }

        /// <summary>
        /// True when the effective language is in capslockBlackList, the same test the parser uses
        /// to choose the bracket-capitalising pass.
        /// </summary>
        public static bool CheckIfNotCapsLockText() {
                    // Requires an instance to exist.
                    return Instance.capslockBlackList.Contains(Instance.Language);
        }

        /// <summary>
        /// The language that ParseStringsFile uses: the override when it is on and not Unknown, else the device's, unified where Chinese is.
        /// </summary>
        private SystemLanguage Language => overrideDeviceLanguage && languageOverride != SystemLanguage.Unknown ? languageOverride : UnifyChineseLanguageDesignations(Application.systemLanguage) != SystemLanguage.Unknown ? SystemLanguage.Chinese : Application.systemLanguage;
    }
}

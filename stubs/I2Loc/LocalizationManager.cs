// Stand-in for I2 Localization: the current language and term lookups from Resources/I2/terms.txt.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// Translations come from the tab-separated file Resources/I2/terms.txt (first line: "Term" and the
    /// language codes; then one term a line). The language starts as the environment variable
    /// GAME_LANGUAGE, else "zh-CN". An unknown term, or one with no text in the current language,
    /// translates to the empty string. "{[NAME]}" in a translation is replaced by the value the
    /// registered global parameter sources give for NAME. A language set is kept in PlayerPrefs
    /// and is the start language of the next run.
    /// </summary>
    public static class LocalizationManager
    {
        const string LanguageKey = "I2.Loc.CurrentLanguageCode";
        static string currentLanguageCode;
        static Dictionary<string, Dictionary<string, string>> terms;
        internal static readonly List<RegisterGlobalParameters> ParamSources = new List<RegisterGlobalParameters>();

        static LocalizationManager()
        {
            PlayerLoop.AddResetSystem(() =>
            {
                currentLanguageCode = null;
                terms = null;
                ParamSources.Clear();
            });
        }

        public static string CurrentLanguageCode
        {
            get
            {
                if (currentLanguageCode == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
                    currentLanguageCode = PlayerPrefs.GetString(LanguageKey, string.IsNullOrEmpty(env) ? "zh-CN" : env);
                }
                return currentLanguageCode;
            }
            set
            {
                if (value == CurrentLanguageCode) return;
                currentLanguageCode = value;
                PlayerPrefs.SetString(LanguageKey, value);
                LocalizeAll(true);
            }
        }

        /// <summary>Re-translates every live Localize component.</summary>
        public static void LocalizeAll(bool Force = false)
        {
            foreach (var l in UnityEngine.Object.FindObjectsOfType<Localize>()) l.OnLocalize(Force);
        }

        public static string GetTranslation(string Term)
        {
            if (string.IsNullOrEmpty(Term)) return string.Empty;
            Dictionary<string, string> byLanguage;
            string text;
            if (!Terms.TryGetValue(Term, out byLanguage) || !byLanguage.TryGetValue(CurrentLanguageCode, out text))
                return string.Empty;
            return ApplyParameters(text);
        }

        static string ApplyParameters(string text)
        {
            if (text.IndexOf("{[", StringComparison.Ordinal) < 0) return text;
            return Regex.Replace(text, @"\{\[([^\]]+)\]\}", m =>
            {
                foreach (var source in ParamSources.ToArray())
                {
                    if (source == null) continue;
                    string v = source.GetParameterValue(m.Groups[1].Value);
                    if (v != null) return v;
                }
                return m.Value;
            });
        }

        static Dictionary<string, Dictionary<string, string>> Terms
        {
            get
            {
                if (terms == null) terms = Read();
                return terms;
            }
        }

        static Dictionary<string, Dictionary<string, string>> Read()
        {
            var result = new Dictionary<string, Dictionary<string, string>>();
            var asset = Resources.Load<TextAsset>("I2/terms");
            string text = asset != null ? asset.text : null;
            if (string.IsNullOrEmpty(text)) return result;
            string[] languages = null;
            foreach (var raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;
                var cells = line.Split('\t');
                if (languages == null) { languages = cells; continue; }
                var byLanguage = new Dictionary<string, string>();
                for (int i = 1; i < cells.Length && i < languages.Length; i++)
                {
                    if (cells[i].Length > 0) byLanguage[languages[i]] = cells[i].Replace("\\n", "\n");
                }
                result[cells[0]] = byLanguage;
            }
            return result;
        }
    }

    public static class ScriptLocalization
    {
        public static string Get(string Term)
        {
            return LocalizationManager.GetTranslation(Term);
        }
    }

    /// <summary>A term that reads as its translation in the current language.</summary>
    public struct LocalizedString
    {
        public string mTerm;

        public static implicit operator string(LocalizedString s)
        {
            return s.ToString();
        }

        public static implicit operator LocalizedString(string term)
        {
            return new LocalizedString { mTerm = term };
        }

        public override string ToString()
        {
            return LocalizationManager.GetTranslation(mTerm);
        }
    }
}

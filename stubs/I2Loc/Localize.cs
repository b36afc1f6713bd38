// Stand-in for I2 Localization: the Localize component and RegisterGlobalParameters.
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    /// <summary>Writes its term's translation into the Text on its GameObject (when enabled, and on
    /// OnLocalize); a term with no translation leaves the text as it is.</summary>
    public class Localize : MonoBehaviour
    {
        public string mTerm = string.Empty;

        public string Term
        {
            get { return mTerm; }
            set { SetTerm(value); }
        }

        void OnEnable()
        {
            OnLocalize();
        }

        public void SetTerm(string primary)
        {
            mTerm = primary ?? string.Empty;
            OnLocalize(true);
        }

        public void OnLocalize(bool Force = false)
        {
            if (string.IsNullOrEmpty(mTerm)) return;
            string translation = LocalizationManager.GetTranslation(mTerm);
            if (string.IsNullOrEmpty(translation)) return;
            var text = GetComponent<Text>();
            if (text != null) text.text = translation;
        }
    }

    /// <summary>A source of values for "{[NAME]}" parameters in translations while it is enabled;
    /// GetParameterValue answers null for a parameter it does not handle.</summary>
    public class RegisterGlobalParameters : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
            if (!LocalizationManager.ParamSources.Contains(this)) LocalizationManager.ParamSources.Add(this);
        }

        protected virtual void OnDisable()
        {
            LocalizationManager.ParamSources.Remove(this);
        }

        public virtual string GetParameterValue(string ParamName)
        {
            return null;
        }
    }
}

/*
 * Rewrites a Text only while the localization language is zh-CN, each time its vertices are
 * dirtied. Spaces become non-breaking spaces so lines cannot wrap at them, literal backslash-n
 * sequences become real newlines, and best-fit sizing is switched off.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    [RequireComponent(typeof(Text))]
    public class NonBreakingSpaceTextComponent : MonoBehaviour
    {
        protected Text text;

        public static readonly string no_breaking_space = "\u00A0";

        void Awake()
        {
            text = GetComponent<Text>();
            // The callback is registered in Awake, so the rewrite applies to every later change of
            // content or layout.
            text.RegisterDirtyVerticesCallback(OnTextChange);
        }
        public void OnTextChange()
        {
            if (LocalizationManager.CurrentLanguageCode == "zh-CN")
            {
                if (text.text.Contains(" "))
                {
                    // U+00A0 renders as a space but is not a line-break opportunity.
                    text.text = text.text.Replace(" ", no_breaking_space);               
                }

                //还原”\n”换行符（该bug是“自动调整大小”导致在显示
                //时没有实际换行符，只是显示了没有解析的”\n“字符串）
                string szRepStr = text.text;
                text.text = szRepStr.Replace("\\n", "\n");
                

                // Best fit stays off after the first zh-CN change, even if the language later
                // changes.
                text.resizeTextForBestFit = false; //禁用“自动调整大小”功能
            }
       }
    }
}

/*
 * Supplies I2 Localization global parameters: "Rat_Score" and "Which_Score" return the score of
 * the matching live UI singleton, and any other name or a missing instance returns null.
 */
using UnityEngine;
using I2.Loc;
namespace ralretix
{
    public class I2Para : RegisterGlobalParameters
    {
        public override string GetParameterValue(string ParamName)
        {
            if (ParamName == "Rat_Score" && UI_rat.Instance)
            {
                return UI_rat.Instance.Score.ToString();
            }
            if (ParamName == "Which_Score" && UI_GameWhich.Instance)
            {
                return UI_GameWhich.Instance.Score.ToString();
            }
            return null;
        }
    }
}

/*
 * Shows which of four reward items are already in the bag by ticking toggles in child order. The
 * toggles are refreshed in Start, whenever UI_rat raises Action_OnReward, and on each later
 * enable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_RatReward : MonoBehaviour
    {
        Toggle[] toggles;
        bool hasInited;

        void OnEnable()
        {
            // OnEnable runs before Start on the first enable, while toggles is still null, so
            // hasInited skips that call.
            if (hasInited)
                SetToggles();
        }

        // Use this for initialization
        void Start()
        {
            toggles = GetComponentsInChildren<Toggle>();
            transform.parent.GetComponent<UI_rat>().Action_OnReward += SetToggles;
            SetToggles();
            hasInited = true;
        }

        void SetToggles()
        {
            foreach (var item in toggles)
            {
                item.isOn = false;
            }

            // The four ids match the items UI_rat.Reward grants at scores 3, 6, 9 and 12, in
            // toggle order.
            foreach (var item in Equipment.listInBag)
            {
                switch (item.id)
                {
                    case 6000602:
                        toggles[0].isOn = true;
                        break;
                    case 6000502:
                        toggles[1].isOn = true;
                        break;
                    case 6000802:
                        toggles[2].isOn = true;
                        break;
                    case 6013102:
                        toggles[3].isOn = true;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}

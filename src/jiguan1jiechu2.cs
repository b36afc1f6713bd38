/*
 * On entry by qy, lh or welnetro, it replaces three NPC objects with their nan counterparts. It
 * also activates shengcheng and mijingshengcheng1, deactivates mijingdestory1, sets maincc.gamenum
 * to 1 and disables this component.
 */
using System;
using UnityEngine;

[Serializable]
public class jiguan1jiechu2 : MonoBehaviour
{
    public GameObject nan1;

    public GameObject nan2;

    public GameObject nan3;

    public GameObject npcnan1;

    public GameObject npcnan2;

    public GameObject npcnan3;

    public GameObject shengcheng;

    public GameObject targetxj;

    public GameObject mijingshengcheng1;

    public GameObject mijingdestory1;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        // Same as jiguan1jiechu with a third character; welnetro may also set it off.
        if (other.gameObject.name == "qy" || other.gameObject.name == "lh" || other.gameObject.name == "welnetro")
        {
            nan1.SetActive(value: true);
            nan2.SetActive(value: true);
            nan3.SetActive(value: true);
            UnityEngine.Object.Destroy(npcnan1);
            UnityEngine.Object.Destroy(npcnan2);
            UnityEngine.Object.Destroy(npcnan3);
            // These three references are optional: Unity's bool conversion is false for unassigned
            // or destroyed objects, so missing ones are skipped, while nan1 to nan3 are used
            // without such a check.
            if ((bool)shengcheng)
            {
                shengcheng.SetActive(value: true);
            }
            if ((bool)mijingshengcheng1)
            {
                mijingshengcheng1.SetActive(value: true);
            }
            if ((bool)mijingdestory1)
            {
                mijingdestory1.SetActive(value: false);
            }
            maincc.gamenum = 1;
            base.enabled = false;
        }
    }
}

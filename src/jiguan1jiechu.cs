/*
 * When an object named qy or lh enters this trigger, it activates nan1 and nan2, destroys npcnan1
 * and npcnan2, sets maincc.gamenum to 1 and disables this component.
 */
using System;
using UnityEngine;

[Serializable]
public class jiguan1jiechu : MonoBehaviour
{
    public GameObject nan1;

    public GameObject nan2;

    public GameObject npcnan1;

    public GameObject npcnan2;

    public GameObject targetxj;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "qy" || other.gameObject.name == "lh")
        {
            nan1.SetActive(value: true);
            nan2.SetActive(value: true);
            UnityEngine.Object.Destroy(npcnan1);
            UnityEngine.Object.Destroy(npcnan2);
            maincc.gamenum = 1;
            base.enabled = false;
        }
    }
}

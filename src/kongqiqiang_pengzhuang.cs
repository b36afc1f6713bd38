/*
 * While an object named "fj" stays in this trigger, the static jinrukongqiqiang flag is held true
 * and a baofa copy is spawned once per second. Each copy appears 1 unit above and 1.5 units ahead
 * of that object, using this object's rotation. Leaving the trigger clears the flag and rearms the
 * timer.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

public partial class kongqiqiang_pengzhuang : MonoBehaviour
{
    public GameObject baofa;

    /// <summary>
    /// Starting at 1 makes the first spawn happen on the first stay frame, since 1 plus deltaTime
    /// exceeds 1; exit sets it back to 1 for the same reason.
    /// </summary>
    private float timecc = 1f;
    private Quaternion cc;

    private void Start()
    {
        foreach (ParticleSystem particleSystem in base.gameObject.transform.parent.GetComponentsInChildren<ParticleSystem>())
        {
        }
    }

    private void Update()
    {
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            kongqiqiang_pengzhuang.jinrukongqiqiang = true;
            this.timecc += Time.deltaTime * 1f;
            if (this.timecc > 1f)
            {
                this.timecc = 0f;
                Vector3 eulerAngles = base.transform.rotation.eulerAngles;
                this.cc.eulerAngles = eulerAngles;
                UnityEngine.Object.Instantiate<GameObject>(this.baofa, other.gameObject.transform.position + new Vector3(0f, 1f, 0f) + other.gameObject.transform.forward * 1.5f, this.cc);
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            kongqiqiang_pengzhuang.jinrukongqiqiang = false;
            this.timecc = 1f;
        }
    }

    public static bool jinrukongqiqiang = false;
}

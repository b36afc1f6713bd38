/*
 * Shows and hides this enemy's attack effects and spawns its attack prefabs on each physics step.
 * It reads the states of BianfuAnimation and BianfuAttack and the playback times of the gongji01
 * and gongji02 clips. The chufa flag makes sure each attack's time window spawns at most one
 * prefab.
 */
using UnityEngine;
using System.Xml.Serialization;
using InControl;
using UnityEngine.SceneManagement;
using Facepunch.Steamworks;
using UnityEngine.AI;
using DG.Tweening;
using UnityEngine.UI;
using ralretix;
using UnityEngine.EventSystems;

public class BianfuEffect : MonoBehaviour
{
    /// <summary>
    /// Set when a prefab is spawned and cleared only once the clip time leaves that window, so each
    /// pass through the window spawns once.
    /// </summary>
    bool chufa;
    //打 红雷
    public GameObject duci;
    public GameObject ducitarget;
    //扑 绿色冲击波
    public GameObject gongji2;
    public GameObject shoutexiao;
    public GameObject gongji3_1;
    public GameObject gongji3_2;
    public GameObject gongji3_3;
    public GameObject gongji3_4;
    public GameObject gongji3_5;
    //星星冲击
    public GameObject gongji3;

    // Use this for initialization
    void Start()
    {

    }


    void FixedUpdate()
    {
        // Being hit hides the hand effect and the star effect.
        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
        {
            if (shoutexiao)
                shoutexiao.SetActiveRecursively(false);
            if (gongji3)
                gongji3.SetActiveRecursively(false);
        }
        else
        {
            if (shoutexiao)
            {
                // During attack3 the hand effect is hidden between 3.35 and 9.5 seconds of
                // gongji02, the same window in which gongji3 is shown.
                if (this.gameObject.GetComponent<BianfuAttack>().state == BianfuAttack.Hero_Attack.attack3)
                {
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 3.35f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 9.5f)
                    {
                        shoutexiao.SetActiveRecursively(false);
                    }
                    else
                    {
                        shoutexiao.SetActiveRecursively(true);
                    }
                }
                else
                {
                    shoutexiao.SetActiveRecursively(true);
                }
            }
            // Whenever the enemy is not being hit, the five gongji3 parts are turned on again each
            // step.
            if (gongji3_1)
            {
                gongji3_1.SetActive(true);
            }

            if (gongji3_2)
            {
                gongji3_2.SetActive(true);
            }

            if (gongji3_3)
            {
                gongji3_3.SetActive(true);
            }

            if (gongji3_4)
            {
                gongji3_4.SetActive(true);
            }

            if (gongji3_5)
            {
                gongji3_5.SetActive(true);
            }
        }

        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack)
        {

            Quaternion rotation1 = new Quaternion();
            switch (this.gameObject.GetComponent<BianfuAttack>().state)
            {

                case BianfuAttack.Hero_Attack.attack1:
                    // attack1 window of 1.8 to 2.0 seconds. For example, with 0.02-second physics
                    // steps it spans about 10 steps, and chufa keeps that to one spawn. The prefab
                    // is aimed 1 unit above the target, with its ground height set to shishigaodu
                    // - 3.
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.8f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 2f && chufa == false)
                    {
                        chufa = true;
                        Vector3 nime = this.transform.rotation.eulerAngles;
                        rotation1.eulerAngles = nime;
                        GameObject aaa = Instantiate(duci, ducitarget.transform.position + new Vector3(0, 0, 0), rotation1);
                        aaa.GetComponent<HouziQuantou>().guai = this.gameObject;
                        aaa.transform.LookAt(this.gameObject.GetComponent<BianfuAnimation>().target.position + new Vector3(0, 1, 0));
                        aaa.GetComponent<BF_shengchengdici>().dimiany = this.gameObject.GetComponent<BianfuAnimation>().shishigaodu - 3;
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 2f || this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f)
                        {
                            chufa = false;
                        }

                    }
                    break;
                case BianfuAttack.Hero_Attack.attack2:
                    // attack2 also times itself on the gongji01 clip, with a window of 2.0 to 2.2
                    // seconds. It spawns gongji2 at ground height shishigaodu - 3, 2 units behind
                    // the enemy.
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 2f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f && chufa == false)
                    {
                        chufa = true;
                        Vector3 nime = this.transform.rotation.eulerAngles;
                        rotation1.eulerAngles = nime;
                        GameObject aaa = Instantiate(gongji2, new Vector3(this.transform.position.x, this.gameObject.GetComponent<BianfuAnimation>().shishigaodu - 3, this.transform.position.z) - this.transform.forward * 2, rotation1);
                        aaa.transform.LookAt(this.gameObject.GetComponent<BianfuCaozuo>().target.position);
                        // Pitch and roll are cleared after LookAt so that the shockwave only turns
                        // around the vertical axis toward the target.
                        aaa.transform.eulerAngles = new Vector3(0, aaa.transform.eulerAngles.y, 0);
                        aaa.GetComponent<HouziQuantou>().guai = this.gameObject;
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f || this.gameObject.GetComponent<Animation>()["gongji01"].time < 2f)
                        {
                            chufa = false;
                        }

                    }
                    break;
                case BianfuAttack.Hero_Attack.attack3:
                    // The star effect is shown only inside the attack3 window and hidden outside
                    // it; gongji3_1 is not turned off here.
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 3.35f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 9.5f)
                    {
                        gongji3.SetActive(true);
                        gongji3_1.SetActive(true);
                    }
                    else
                    {
                        gongji3.SetActive(false);
                    }

                    break;

            }
        }
    }
}

/*
 * Handles a burn damage tick, passes trigger contacts to the shared guaishouji.shouji hit routine,
 * and spawns hit effects with blood decals. huoshao and the trigger path work on the same instance
 * fields (life, z and the tm/tmpd/mintime timer sets), so each sees what the other left behind.
 * dajitexiao filters the requested effect by camera distance, frame rate, the zhuangtai.red
 * setting and the current fjwuqi value, swaps in replacement prefabs, then places it between this
 * object and nan1. Extra ground and airborne blood prefabs are added only at quality levels 4 or
 * 5, and only when this object is the target_guai of wupin's guai target named fj.
 */
using UnityEngine;
using System;
using ralretix;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facepunch.Steamworks;
using UnityEngine.Events;
using UnityEngine.Video;

public partial class BGouHit : MonoBehaviour {
    public static int jiannum = 0;
    public enum Hero_Hit {
        hit0, hit1, hit2, hit3, hit10, hitfukong, hit6, hit7, hitxiapi, hitdazhao, fangyushouji, fangyuzhongshouji
    }
	/// <summary>
	/// Applies one burn tick: restarts the third timer set, takes one point of life, bumps the
	/// combo count and plays one of two hit reactions.
	/// </summary>
	public void huoshao()
    {
        // tmpd3, tm3 and mintime3 are the same fields the trigger path hands to guaishouji.shouji
        // by ref, so a burn tick restarts that timer set for both paths.
        this.tmpd3 = false;
        this.tm3 = 0f;
        PersonAttack_nv1.dazhong = true;
        this.mintime3 = 0.05f;
        // Each tick takes exactly one point of life, with no scaling; lianjicc.lianji goes up by
        // one and lianjidjs is set back to 1.
        this.life -= 1f;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1f;
        this.z = 0f;
        // Range(0, 10) returns an int from 0 to 9, so values 0 to 4 (five of ten) pick Houzihit1
        // and 5 to 9 pick Houzihit2, an even split.
        if (UnityEngine.Random.Range(0, 10) < 5)
        {
            this.Houzihit1();
        }
        else
        {
            this.Houzihit2();
        }
    }

    /// <summary>
    /// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang) nor as
    /// the hero's dog form (kongzhi), struck through the hero (PersonHit_nan1). Update ends it at
    /// no life (its orbs; this kind drops no loot).
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Every timer and position field is passed by ref, so the shared routine writes life, y, z
        // and the four timer sets straight back into this object; null is passed ahead of the four
        // Houzihit handlers.
        if (!GetComponent<BGouCaozuo>().chuchang && !GetComponent<BGouAnimation>().kongzhi) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
    }

    /// <summary>
    /// Spawns one hit effect prefab, rotated by the x, y, z offsets and raised by posy, and at high
    /// quality may add random blood prefabs around this object.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {
        if (NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            // Squared distance avoids a square root: 400 is 20 units squared, so in these network
            // or listed scenes an effect more than 20 units from the main camera is dropped.
            float mySquaredDistance = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);
            if (mySquaredDistance > 400f)
            {
                return;
            }
        }
       
        // The xueji2 prefab is never spawned by this method.
        if (texiao == xueji2)
        {
            return;
        }


        // Below 28 on fps.fpscc, these blood effects are skipped by prefab name whatever the
        // zhuangtai.red setting.
        if (fps.fpscc < 28)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        if (zhuangtai.fjwuqi == 4 && texiao.name== "gongjianshouji_qy")
        {
            texiao = bingtexiao;
        }
        // While beiji10 plays and is under 2.8 seconds in, the caller's posy is replaced with 0.6.
        if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.8f)
        {
            posy = 0.6f;
        }
        // The rotation is this object's Euler angles plus the offsets, kept in cc for the
        // Instantiate below; later steps overwrite cc for the blood prefabs.
        Vector3 v = base.transform.rotation.eulerAngles;
        v += new Vector3(x, y, z);
        cc.eulerAngles = v;
        if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }
        if (zhuangtai.fjwuqi == 3 && texiao == texiao2)
        {
            posy += 0.388f;
        }
        // This swap runs after the fjwuqi 3 height check, so a dajitexiao swapped here gets no
        // 0.388 lift: with fjwuqi 3 and red off, it spawns at posy unchanged.
        if (!zhuangtai.red && texiao.name == "dajitexiao")
        {
            texiao = texiao2;
        }
        // MoveTowards goes at most 1.18 units toward nan1: with nan1 3 units away the effect sits
        // 1.18 along the line, and if nan1 is closer than 1.18 it lands on nan1's position.
        Vector3 vc = Vector3.MoveTowards(base.transform.position, this.nan1.transform.position, 1.18f);
        UnityEngine.Object.Instantiate(texiao, new Vector3(vc.x, nan1.transform.position.y + posy, vc.z), cc);
        // shoujibiansetime is set to 0.8 on every spawn that gets this far.
        this.shoujibiansetime = 0.8f;
        if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name == "fj" && base.gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
            {
                if (texiao == this.texiao1 || texiao == this.texiao2)
                {
                    // Range(0, 8) returns 0 to 7, so a xueji_xueliang of 4 passes four of eight
                    // values, half the time; the object must also be grounded.
                    if (UnityEngine.Random.Range(0, 8) < zhuangtai.xueji_xueliang && base.GetComponent<CharacterController>().isGrounded)
                    {
                        // The int Range excludes its upper bound, so ol is 1 to 6, one case per
                        // ground blood prefab.
                        int ol = UnityEngine.Random.Range(1, 7);
                        v = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
                        cc.eulerAngles = v;
                        if (ol == 1)
                        {
                            // Each axis offset is one 0 to 1.7 value minus another, giving -1.7 to
                            // 1.7; prefabs 1 to 3 sit at 0.18 height and 4 to 6 at 0.8.
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new1, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                        else if (ol == 2)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new2, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                        else if (ol == 3)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new3, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                        else if (ol == 4)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                        else if (ol == 5)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                        else if (ol == 6)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 18) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 18) * 0.1f)), cc);
                        }
                    }
                    // This airborne layer runs only at quality level 5, with its own rotation and
                    // prefab roll.
                    if (UnityEngine.Random.Range(0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel() == 5)
                    {
                        // o_ from 1 to 4 picks a yaw of 0, 90, 180 or 270, each with a 180 tilt
                        // and a random roll.
                        int o_ = UnityEngine.Random.Range(1, 5);
                        if (o_ == 1)
                        {
                            v = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
                        }
                        else if (o_ == 2)
                        {
                            v = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
                        }
                        else if (o_ == 3)
                        {
                            v = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
                        }
                        else if (o_ == 4)
                        {
                            v = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
                        }
                        cc.eulerAngles = v;
                        // o from 1 to 3 picks prefabs 4, 5 or 6 at heights 1.28, 2.08 or 2.38,
                        // with a tighter jitter of -0.7 to 0.7 per axis.
                        int o = UnityEngine.Random.Range(1, 4);
                        if (o == 1)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 1.28f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)), cc);
                        }
                        else if (o == 2)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 2.08f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)), cc);
                        }
                        else if (o == 3)
                        {
                            UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 2.38f, 0f) + new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)) - new Vector3((float)(UnityEngine.Random.Range(0, 8) * 0.1f), 0f, (float)(UnityEngine.Random.Range(0, 8) * 0.1f)), cc);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Runs a melee combo frame by frame (each method reads Time.deltaTime): every attack method
 * cross-fades to its own clip and uses that clip's playback time to set turning, forward step,
 * weapon model visibility, and the weapon hit box size and on/off state. attack1 switches the
 * state to attack2, while attack2 through attack5 and attackzhong1 return it to attack0 and set
 * PersonAnimation_nan1 to idle near the clip's end. All the methods share the fields dazhong,
 * dazhongtime and dazhong_pz. While dazhong is true the clip is slowed to 0.01 speed and the
 * method returns early, and dazhong_pz keeps the hit box off for the rest of the current hit
 * window. Movement goes out through movez and movey on PersonAnimation_nan1.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Opening hit: the clip plays at 0.95 times the two zhuangtai speed factors, the character
    /// steps forward between 0.1 s and 0.2 s of clip time, the hit box is open from 0.12 s to 0.3
    /// s, and the state changes to attack2 once clip time passes 0.28 minus fps.ccyanchi. This
    /// method never clears attackLock or attackLockjn.
    /// </summary>
    void attack1()//普攻1
    {
        // Both locks are set again on every call, so when a later step clears them they only read
        // false between calls.
        attackLock = true;//锁移动
        attackLockjn = true;
        // Every timing window below reads this clip's AnimationState time, so the windows are in
        // seconds of clip time, not real time.
        GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);

        // The freeze branch runs only on the object named "fj" whose caozuo_nan1 is enabled; other
        // objects go straight to normal playback.
        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name=="fj")//只改变自己的
        {
            // The check comes before the increment, so a freeze lasts at least one call: at
            // deltaTime 0.016 with ysbs and dundao at 1, one frozen call adds 0.016*2.8*1.5 ≈
            // 0.067, which is above 0.05, so the next call clears dazhong and plays on.
            if (dazhongtime > 0.05f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                // Speed 0.01 nearly holds the pose. The hit box is turned off and shrunk, and
                // dazhong_pz is set so the box cannot reopen until the clip leaves the current hit
                // window.
                GetComponent<Animation>()["putonggongji1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*1.5f;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        // Speed is recomputed on every normal call, so the freeze's 0.01 is overwritten as soon as
        // dazhong clears. A zero in either zhuangtai factor halts the clip and, through the speed
        // term in movez, the forward step as well.
        GetComponent<Animation>()["putonggongji1"].speed = 0.95f*zhuangtai.shijianzanting_shadan*zhuangtai.jian_speed;

        // For "fj", turning is limited to the first 0.2 s and is skipped while attack1suole is
        // true; other objects turn in that span regardless of the flag.
        if (GetComponent<Animation>()["putonggongji1"].time < 0.2f&& attack1suole==false)
        {
            lookat();
        }
        if(gameObject.name!="fj")
        {
            if (GetComponent<Animation>()["putonggongji1"].time < 0.2f)
            {
                lookat();
            }
            
        }



        huanyuanjiaodu();
        // movey gets the same negative per-frame value on every normal call, and also in the
        // frozen branch.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;

        if (GetComponent<Animation>()["putonggongji1"].time > 0.1f && GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {
            // The step scales with frame time and clip speed: at speed 0.95 and deltaTime 0.016 it
            // is 0.016*5.18*0.95 ≈ 0.079 per call. Outside the window movez is forced to 0 so no
            // step carries over.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.18f*GetComponent<Animation>()["putonggongji1"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        // fps.ccyanchi moves the hand-off earlier: with it at 0.05 the state turns to attack2 once
        // clip time passes 0.23 s.
        if (GetComponent<Animation>()["putonggongji1"].time > (0.28f-fps.ccyanchi))
        {
            state = Hero_Attack.attack2;
        }

        //武器
        if (GetComponent<Animation>()["putonggongji1"].time > 0.1f && GetComponent<Animation>()["putonggongji1"].time < 0.7f)
        {
            // The two models are always set opposite to each other here; wuqi_model shows from 0.1
            // s to 0.7 s.
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

        if (GetComponent<Animation>()["putonggongji1"].time > 0.12f && GetComponent<Animation>()["putonggongji1"].time < 0.3f)
        {
            // dazhong_pz gates only the enabling; the size is still set. Leaving the window clears
            // dazhong_pz and restores the 1×1×1 box, ready for the next window.
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
           


            // With PKboss set the box stays 1×1×1 instead of 1.5×1.5×1.6.
            if (PKboss==false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.6f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
            dazhong_pz = false;
        }
    }

    /// <summary>
    /// Second hit: the same freeze and speed handling as attack1 but with a 0.03 threshold and
    /// triple rate, two forward-step phases, and a hit window from 0.02 s to 0.2 s. It ends the
    /// combo by returning to attack0 and idle near the clip's end.
    /// </summary>
    void attack2()//普攻2
    {
        attackLock = true;//锁移动
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("putonggongji2", 0.2f);

        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")//只改变自己的
        {
            // With threshold 0.03 and rate factor 3, one frozen call at deltaTime 0.016 (ysbs and
            // dundao at 1) adds about 0.134, so the freeze ends on the next call.
            if (dazhongtime > 0.03f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                GetComponent<Animation>()["putonggongji2"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*3;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }

        GetComponent<Animation>()["putonggongji2"].speed = 0.95f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;


        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;


        // A creep at 0.08 times deltaTime and clip speed during the first 0.15 s, a larger step
        // from 0.25 s to 0.45 s, and no step between or after.
        if (GetComponent<Animation>()["putonggongji2"].time > 0f && GetComponent<Animation>()["putonggongji2"].time < 0.15f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0.08f * GetComponent<Animation>()["putonggongji2"].speed;
        }
        else if(GetComponent<Animation>()["putonggongji2"].time > 0.25f && GetComponent<Animation>()["putonggongji2"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * GetComponent<Animation>()["putonggongji2"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        // The end test is measured against clip length: with length 1.2, ccyanchi 0.05 and
        // meimeijian 0.1, the combo returns to attack0 and idle once time passes 1.05 s.
        if (GetComponent<Animation>()["putonggongji2"].time > (GetComponent<Animation>()["putonggongji2"].length - fps.ccyanchi - zhuangtai.meimeijian))
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Movement unlocks 0.85 s before the end and skills unlock 1 s before it, each moved
        // earlier by ccyanchi, so attackLockjn clears first.
        if (GetComponent<Animation>()["putonggongji2"].time > (GetComponent<Animation>()["putonggongji2"].length - 0.85f - fps.ccyanchi))
        {
            attackLock = false;
        }
        // If the clip is shorter than these offsets, the threshold is negative and the lock clears
        // from the first call.
        if (GetComponent<Animation>()["putonggongji2"].time > (GetComponent<Animation>()["putonggongji2"].length - 1 - fps.ccyanchi))
        {
            attackLockjn = false;
        }
        //武器
        if (GetComponent<Animation>()["putonggongji2"].time > 0f && GetComponent<Animation>()["putonggongji2"].time < 0.45f)
        {
            // In this hit wuqi_model is shown from 0 to 0.45 s.
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

        if (GetComponent<Animation>()["putonggongji2"].time > 0.02f && GetComponent<Animation>()["putonggongji2"].time < 0.2f)
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // Under PKboss the box becomes a thin 1×0.1×0.1 instead of 1.5×1.5×3.7.
            if (PKboss == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 3.7f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
            }
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
            dazhong_pz = false;
        }


    }
    /// <summary>
    /// Third hit: freeze threshold 0.1 at rate factor 1, speed factor 1.0, a single forward step
    /// during the first 0.3 s, and a hit window from 0.2 s to 0.4 s. It ends at attack0 and idle
    /// like attack2.
    /// </summary>
    void attack3()//普攻3
    {
        attackLock = true;//锁移动
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("putonggongji3", 0.2f);

        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")//只改变自己的
        {
            // Here the freeze spans several calls: at deltaTime 0.016 with ysbs and dundao at 1,
            // each call adds about 0.045, giving 0.045, 0.090 and 0.134. So three calls are frozen
            // and the fourth clears dazhong.
            if (dazhongtime > 0.1f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                GetComponent<Animation>()["putonggongji3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*1;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }

        GetComponent<Animation>()["putonggongji3"].speed = 1.0f*zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;

        // For "fj", turning is gated by attack3suole the same way attack1suole gates it in
        // attack1.
        if (GetComponent<Animation>()["putonggongji3"].time < 0.2f && attack3suole == false)
        {
            
            lookat();
        }

        if (gameObject.name != "fj")
        {
            if (GetComponent<Animation>()["putonggongji3"].time < 0.2f)
            {
                lookat();
            }
        }


        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;


        if (GetComponent<Animation>()["putonggongji3"].time > 0f && GetComponent<Animation>()["putonggongji3"].time < 0.3f)
        {
            // jian_speed enters twice here, once through clip speed and once directly. At
            // jian_speed 1.2 with shijianzanting_shadan 1, the step is deltaTime*5.2*1.2*0.9*1.2 ≈
            // 6.74 times deltaTime.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * GetComponent<Animation>()["putonggongji3"].speed*0.9f* zhuangtai.jian_speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (GetComponent<Animation>()["putonggongji3"].time > (GetComponent<Animation>()["putonggongji3"].length - fps.ccyanchi-zhuangtai.meimeijian))
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Same unlock offsets as attack2: movement unlocks 0.85 s and skills 1 s before the end.
        if (GetComponent<Animation>()["putonggongji3"].time > (GetComponent<Animation>()["putonggongji3"].length - 0.85f - fps.ccyanchi))
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["putonggongji3"].time > (GetComponent<Animation>()["putonggongji3"].length - 1 - fps.ccyanchi))
        {
            attackLockjn = false;
        }
        //武器
        if (GetComponent<Animation>()["putonggongji3"].time > 0f && GetComponent<Animation>()["putonggongji3"].time < 0.6f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        
        if (GetComponent<Animation>()["putonggongji3"].time > 0.2f && GetComponent<Animation>()["putonggongji3"].time < 0.4f)
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (PKboss == false)
            {
                // The non-boss box here is 2.5×2.5×3.8 during 0.2–0.4 s; under PKboss it is
                // 1×0.1×0.1.
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 3.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
            dazhong_pz = false;
        }


    }
    /// <summary>
    /// Fourth hit: turning happens for every object in a mid-clip window, the hit box's on/off
    /// state and its size follow separate timing windows, and the freeze uses threshold 0.1 at
    /// triple rate.
    /// </summary>
    void attack4()//普攻4
    {
        attackLock = true;//锁移动
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("putonggongji4", 0.2f);

        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")//只改变自己的
        {
            // At triple rate one frozen call at deltaTime 0.016 adds about 0.134, above 0.1, so
            // the freeze lasts one call.
            if (dazhongtime > 0.1f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                GetComponent<Animation>()["putonggongji4"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*3;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }

        GetComponent<Animation>()["putonggongji4"].speed = 1.0f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;

        // This turn window has no suole flag and applies to every object from 0.13 s to 0.3 s;
        // non-"fj" objects also turn before 0.15 s.
        if (GetComponent<Animation>()["putonggongji4"].time > 0.13f && GetComponent<Animation>()["putonggongji4"].time < 0.3f)
        {
            lookat();

        }
        if (gameObject.name != "fj")
        {
            if (GetComponent<Animation>()["putonggongji4"].time < 0.15f)
            {
                lookat();
            }

        }


        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;


        if (GetComponent<Animation>()["putonggongji4"].time > 0.1f && GetComponent<Animation>()["putonggongji4"].time < 0.4f)
        {
            // As in attack3, jian_speed is applied both through clip speed and directly; 12.2*0.58
            // ≈ 7.08 before those factors.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 12.2f * GetComponent<Animation>()["putonggongji4"].speed*0.58f * zhuangtai.jian_speed ;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (GetComponent<Animation>()["putonggongji4"].time > (GetComponent<Animation>()["putonggongji4"].length - fps.ccyanchi - zhuangtai.meimeijian ))
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Movement unlocks 0.8 s and skills 1.05 s before the end, each moved earlier by ccyanchi.
        if (GetComponent<Animation>()["putonggongji4"].time > (GetComponent<Animation>()["putonggongji4"].length - 0.8f - fps.ccyanchi))
        {
            attackLock = false;
        }
        
        if (GetComponent<Animation>()["putonggongji4"].time > (GetComponent<Animation>()["putonggongji4"].length - 1.05f - fps.ccyanchi))
        {
            attackLockjn = false;
        }
        //武器
        if (GetComponent<Animation>()["putonggongji4"].time > 0.28f && GetComponent<Animation>()["putonggongji4"].time < 0.48f)
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            
        }
        else
        {
            // Leaving 0.28–0.48 s disables the box and clears dazhong_pz, but unlike the other
            // hits it does not resize the box; size is set below from its own windows.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            dazhong_pz = false;
        }

        
            // The size windows (0.12–0.32 s and 0.8–1.0 s for the larger box) do not match the
            // enable window, so from 0.32 s to 0.48 s the enabled box is 2×2×3.5. Under PKboss it
            // is always 1×1×1.
            if (PKboss == false)
        {
            if ((GetComponent<Animation>()["putonggongji4"].time > 0.12f && GetComponent<Animation>()["putonggongji4"].time < 0.32f) ||
            (GetComponent<Animation>()["putonggongji4"].time > 0.8f && GetComponent<Animation>()["putonggongji4"].time < 1f))
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.5f);


            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 3.5f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }

        

        if (GetComponent<Animation>()["putonggongji4"].time > 0f && GetComponent<Animation>()["putonggongji4"].time < 0.7f)
        {
            // The weapon model is shown from the start until 0.7 s.
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
    }
    /// <summary>
    /// Fifth hit: a shorter 0.1 s cross-fade, three forward-step phases, two hit windows with
    /// different box sizes, and the weapon model shown from 0.33 s to 1.58 s.
    /// </summary>
    void attack5()//普攻5
    {
        attackLock = true;//锁移动
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("putonggongji5", 0.1f);

        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")//只改变自己的
        {
            if (dazhongtime > 0.1f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                GetComponent<Animation>()["putonggongji5"].speed = 0.01f;
                // Rate factor 2.2 with threshold 0.1: at deltaTime 0.016 one call adds about
                // 0.099, just under 0.1, so two calls stay frozen and the third resets.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 2.2f;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        GetComponent<Animation>()["putonggongji5"].speed = 1.0f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;

        // For "fj", turning happens only from 0.2 s to 0.4 s and only while attack5suole is false;
        // other objects turn at any time before 0.4 s.
        if (GetComponent<Animation>()["putonggongji5"].time > 0.2f && GetComponent<Animation>()["putonggongji5"].time < 0.4f && attack5suole == false)
        {
            lookat();
        }

        if (gameObject.name != "fj")
        {
            if (GetComponent<Animation>()["putonggongji5"].time < 0.4f)
            {
                lookat();
            }
        }


        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;

        // These steps do not scale with clip speed: the first two use jian_speed and the 1.4–1.6 s
        // step uses neither. There is no step between 1.03 s and 1.4 s.
        if (GetComponent<Animation>()["putonggongji5"].time > 0.4f && GetComponent<Animation>()["putonggongji5"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8f * zhuangtai.jian_speed;
        }
        else if (GetComponent<Animation>()["putonggongji5"].time > 0.8f && GetComponent<Animation>()["putonggongji5"].time < 1.03f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * zhuangtai.jian_speed;
        }
        else if(GetComponent<Animation>()["putonggongji5"].time > 1.4f && GetComponent<Animation>()["putonggongji5"].time < 1.6f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (GetComponent<Animation>()["putonggongji5"].time > (GetComponent<Animation>()["putonggongji5"].length - fps.ccyanchi - zhuangtai.meimeijian))
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Movement unlocks 0.75 s and skills 1.02 s before the end, each moved earlier by
        // ccyanchi.
        if (GetComponent<Animation>()["putonggongji5"].time > (GetComponent<Animation>()["putonggongji5"].length - 0.75f - fps.ccyanchi))
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["putonggongji5"].time > (GetComponent<Animation>()["putonggongji5"].length - 1.02f - fps.ccyanchi))
        {
            attackLockjn = false;
        }

        //武器
        if (GetComponent<Animation>()["putonggongji5"].time > 0.33f && GetComponent<Animation>()["putonggongji5"].time < 1.58f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }


        // The two hit windows share one dazhong_pz. The gap from 0.5 s to 0.715 s runs the else
        // branch, which clears it, so a freeze in the first window does not keep the box off in
        // the second.
        if ((GetComponent<Animation>()["putonggongji5"].time > 0.3f && GetComponent<Animation>()["putonggongji5"].time < 0.5f) ||
            (GetComponent<Animation>()["putonggongji5"].time > 0.715f && GetComponent<Animation>()["putonggongji5"].time < 0.9f))
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            
            // Inside this branch, times above 0.715 s can only belong to the second window, which
            // gets the wider 3.5×2.5×3.8 box; the first window gets 2.5×2×2.8. PKboss is not
            // checked in this hit.
            if(GetComponent<Animation>()["putonggongji5"].time > 0.715f)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 2.5f, 3.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2f, 2.8f);
            }
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            dazhong_pz = false;
        }
    }



    /// <summary>
    /// Hit on clip zhonggongji_1: it sets zhongjixulipd1 early in the clip and uses it to choose
    /// the hit box size. It ends with a second freeze routine that also changes Time.timeScale.
    /// </summary>
    void attackzhong1()//中级普攻1
    {
        attackLock = true;//锁移动
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("zhonggongji_1", 0.2f);

        if (GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")//只改变自己的
        {
            if (dazhongtime > 0.1f)//大众时间
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {
                GetComponent<Animation>()["zhonggongji_1"].speed = 0.01f;
                // At rate factor 0.7 one frozen call at deltaTime 0.016 adds about 0.031, giving
                // 0.031, 0.063, 0.094 and 0.125, so four calls are frozen and the fifth resets.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*0.7f;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }


        // Both branches set the same speed (0.92 times the two zhuangtai factors); the only
        // difference is that this one sets zhongjixulipd1 during 0.15–0.3 s.
        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.15f && GetComponent<Animation>()["zhonggongji_1"].time < 0.3f )
        {
            GetComponent<Animation>()["zhonggongji_1"].speed = 1.0f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.92f;
            zhongjixulipd1 = true;
        }
        else
        {
            GetComponent<Animation>()["zhonggongji_1"].speed = 1.0f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.92f;
        }

        // Below 0.15 s the flag is cleared and every object turns. Once set in 0.15–0.3 s, the
        // flag is not cleared here until a call sees clip time below 0.15 s again.
        if (GetComponent<Animation>()["zhonggongji_1"].time < 0.15f)
        {
            zhongjixulipd1 = false;
            lookat();
        }
            
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;

        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.05f && GetComponent<Animation>()["zhonggongji_1"].time < 0.3f)
        {
            // The steps scale with clip speed: 1.5 from 0.05 s to 0.3 s, then 3.8 until 0.5 s,
            // each times deltaTime and speed.
            GetComponent<PersonAnimation_nan1>().movez = (Time.deltaTime * 1.5f ) * GetComponent<Animation>()["zhonggongji_1"].speed;
        }
        else if (GetComponent<Animation>()["zhonggongji_1"].time > 0.3f && GetComponent<Animation>()["zhonggongji_1"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movez = (Time.deltaTime * 3.8f) * GetComponent<Animation>()["zhonggongji_1"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (GetComponent<Animation>()["zhonggongji_1"].time > (GetComponent<Animation>()["zhonggongji_1"].length - fps.ccyanchi - zhuangtai.meimeijian))
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Movement unlocks 0.55 s and skills 0.7 s before the end, plus ccyanchi, which is later
        // in the clip than the offsets in attack2 to attack5.
        if (GetComponent<Animation>()["zhonggongji_1"].time > (GetComponent<Animation>()["zhonggongji_1"].length - 0.55f - fps.ccyanchi))
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["zhonggongji_1"].time > (GetComponent<Animation>()["zhonggongji_1"].length - 0.7f - fps.ccyanchi))
        {
            attackLockjn = false;
        }
        //武器
        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.3f && GetComponent<Animation>()["zhonggongji_1"].time < 0.7f)
        {
            // The weapon model is shown only from 0.3 s to 0.7 s.
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

        if (GetComponent<Animation>()["zhonggongji_1"].time > 0.332f && GetComponent<Animation>()["zhonggongji_1"].time < 0.5f)
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // zhongjixulipd1 chooses between the 1.5×1.5×3 box and the much larger 4×4×4.3 box;
            // PKboss is not checked here.
            if ((zhongjixulipd1 == false)) 
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 3f);

            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 4.3f);
                
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.0f, 1f, 1f);
            dazhong_pz = false;
            
        }

        // This block checks only that caozuo_nan1 is enabled, not the name. For "fj", a dazhong
        // still true at the top has already returned, so the increment branch here serves other
        // objects with the component enabled.
        if (GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true)
            {

                dazhongtime += Time.deltaTime * 1.8f * zhuangtai.ysbs * 1.5f;

                if (GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    // Time.timeScale is global, so while target_guai is set this slows the whole
                    // game to 0.06. It also shrinks Time.deltaTime: a 0.0167 s real frame gives
                    // deltaTime ≈ 0.001 and an increment of about 0.0027 at ysbs 1, so about 37
                    // frames pass before dazhongtime exceeds 0.1.
                    Time.timeScale = 0.06f;
                }

            }
            // Once dazhongtime passes 0.1 the freeze ends, the global time scale goes back to 1,
            // and the counter restarts from 0.
            if (dazhongtime > 0.1f)//大众时间
            {
                dazhong = false;

                Time.timeScale = 1;


                dazhongtime = 0;

            }
        }
    }
}

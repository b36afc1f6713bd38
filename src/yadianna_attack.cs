/*
 * Drives the yadianna character in a guard stage: it pins her in place, handles her defeat, and
 * picks attacks from the distance to her target. Each Update restores her start position. It then
 * takes one of three courses: the defeat path, which stops the frame; a step forward in a
 * four-step combo, timed by clip time; or, outside that combo, a ranged, mid or close attack
 * chosen from the squared distance. Life, target and the defeat flag come from shouhuyadianna's
 * static and component fields and from diepd.
 */
using UnityEngine;
using ralretix;

public partial class yadianna_attack : MonoBehaviour
{
    public GameObject yadianna;
    public bool diepd;
    private bool doopen;
    /// <summary>
    /// Recorded in Start and written back every frame, so she never moves from where she began.
    /// </summary>
    Vector3 pos_old;
    // Use this for initialization
    void Start()
    {
        pos_old = yadianna.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        yadianna.transform.position = pos_old;

        // Defeat path: life is clamped to 0, and she is held in hit with zhanbai1 unless zhanbai2
        // is already set. The rest of Update is skipped.
        if (shouhuyadianna.life_yadianna <= 0f)
        {
            shouhuyadianna.life_yadianna = 0f;
            yadianna.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
            if (yadianna.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
            {
                yadianna.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.zhanbai1;
            }
            // doopen lets Do_OpenDoor run only once, and only in a network game.
            if (!doopen)
            {
                doopen = true;
                if (ralretix.NetMgr.isNetGame)
                {
                    ralretix.NetMgr.Instance.Do_OpenDoor(gameObject); //上传时光门开启
                }
            }
            

            return;
        }
        // diepd forces life to 0; on the next frame the defeat path above runs and opens the door.
        if(diepd && shouhuyadianna.life_yadianna > 0f)
        {
            shouhuyadianna.life_yadianna = 0f;
            yadianna.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
            if (yadianna.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
            {
                yadianna.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.zhanbai1;
            }
        }

        // With no target, or while she is being hit, no attack decision is made.
        if (gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai == null)
        {
            return;
        }

        if (yadianna.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            return;
        }



        // Combo chain attack1 to attack5: each step is taken once the current clip is past 0.2 s
        // and attackLockjn is clear. Each step turns her to the target, then keeps only the yaw so
        // she stays upright.
        if (yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1_fangli)//默认
        {
            if (!yadianna.GetComponent<PersonAttack_nan1>().attackLockjn)
            {
                if (yadianna.GetComponent<Animation>()["putonggongji1"].time > 0.2f)
                {
                    yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack2_fangli;
                    yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                    yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
                }
            }

        }
        else if (yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2_fangli)//默认
        {
            if (!yadianna.GetComponent<PersonAttack_nan1>().attackLockjn)
            {
                if (yadianna.GetComponent<Animation>()["putonggongji2"].time > 0.2f)
                {
                    yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack3_fangli;
                    yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                    yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
                }
            }

        }
        else if (yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3_fangli)//默认
        {
            if (!yadianna.GetComponent<PersonAttack_nan1>().attackLockjn)
            {
                if (yadianna.GetComponent<Animation>()["putonggongji3"].time > 0.2f)
                {
                    yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack4_fangli;
                    yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                    yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
                }
            }

        }
        else if (yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4_fangli)//默认
        {
            if (!yadianna.GetComponent<PersonAttack_nan1>().attackLockjn)
            {
                if (yadianna.GetComponent<Animation>()["putonggongji4"].time > 0.2f) 
                {
                    yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack5_fangli;
                    yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                    yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
                }
            }

        }

        // During steps 2 to 5 the distance checks are skipped so they can't overwrite the combo.
        // attack1 is not listed because the close-range branch sets it every frame.
        if (yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2_fangli ||
                yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3_fangli ||
                yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4_fangli ||
                yadianna.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5_fangli
            )
        {
            return;//默认
        }



        // Squared distance, so the thresholds are squared metres: 42.25 = 6.5², 484 = 22², 12.25 =
        // 3.5², 16 = 4². Example: a target 5 m away gives 25, which picks the mid-range branch.
        float diane_jianduichi = Vector3.SqrMagnitude(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform.position - yadianna.transform.position);
        // Ranged: she faces the target during the first 0.38 s of zhouyin_gaosu. When the clip
        // comes within 0.018 s plus fps.ccyanchi of its end, it is rewound to 0.018 s so it
        // repeats. At exactly 42.25, at 484 or beyond, or at 0, no branch runs.
        if (diane_jianduichi > 42.25f && diane_jianduichi < 484)
        {
            //播放强力攻击动画
            yadianna.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli;
            if(yadianna.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.38f)
            {
                yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
            }
            if (yadianna.GetComponent<Animation>()["zhouyin_gaosu"].time > yadianna.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.018f - fps.ccyanchi)
            {
                yadianna.GetComponent<Animation>()["zhouyin_gaosu"].time = 0.018f;
            }
        }
        else if (diane_jianduichi > 12.25f && diane_jianduichi < 42.25f)
        {
            //播放中程攻击动画
            yadianna.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            // Mid range is tested before close range, so squared distances from 12.25 to 16 pick
            // zhongji1 rather than attack1. zhongji1 faces the target for its first 0.45 s and
            // rewinds to 0 near its end.
            yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attackzhong1_fangli;
            if (yadianna.GetComponent<Animation>()["zhongji1"].time < 0.45f)
            {
                yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
            }
            if (yadianna.GetComponent<Animation>()["zhongji1"].time > yadianna.GetComponent<Animation>()["zhongji1"].length - 0.018f - fps.ccyanchi)
            {
                yadianna.GetComponent<Animation>()["zhongji1"].time = 0f;
            }
        }
        else if(diane_jianduichi > 0f && diane_jianduichi < 16f)//距离显示拉开约4m
        {
            //播放普通攻击动画
            yadianna.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            // Close range sets attack1 and faces the target for the first 0.35 s; from there the
            // combo chain above takes over.
            yadianna.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack1_fangli;
            if (yadianna.GetComponent<Animation>()["putonggongji1"].time < 0.35f)
            {
                yadianna.transform.LookAt(gameObject.GetComponent<shouhuyadianna>().yadianna_targetguai.transform);
                yadianna.transform.eulerAngles = new Vector3(0, yadianna.transform.eulerAngles.y, 0);
            }
           
        }
        
    }
}

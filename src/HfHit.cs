/*
 * Runs the hit reactions and death sequence of a character that has sibling HfCaozuo, HfAnimation,
 * HfAttack and Animation components. Start sets life from HfCaozuo.zhonglei and adds Obj_shake and
 * xuetiao_hf if they are missing. Update applies the life floor and the one-shot phase switch at a
 * life threshold, toggles the QTE and pomu effects, attaches the yanshizhadan effect and fades the
 * hit tint. FixedUpdate advances dazhongtime and the cooldown timers, then calls AttackUpdate.
 * AttackUpdate runs the handler chosen by `state` only while HfAnimation is in its hit state. Each
 * handler plays one clip, sets its speed and HfAnimation.movey/movez, and near the clip's end
 * hands control back to idle or jumpdaiji.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class HfHit : MonoBehaviour
{
    public Transform nv2zhua_target;
    /// <summary>
    /// Chooses which handler AttackUpdate runs while HfAnimation is in its hit state; Start sets it
    /// to hit0, and most handlers set it back to hit0 as their clip ends.
    /// </summary>
    public Hero_Hit state;
    /// <summary>
    /// Scales the backward push (movez) in the hit handlers; at 0 these reactions play without any
    /// knockback.
    /// </summary>
    public float z = 0f;
    /// <summary>
    /// Scales the vertical motion in hitfukong, hit6 and hit7; it is private and stays 1 in the
    /// shown code.
    /// </summary>
    private float y = 1f;
    /// <summary>
    /// Random value from 0 to 9, picked once in Start; the int overload of Random.Range excludes
    /// the upper bound.
    /// </summary>
    public int qtesuiji;
    /// <summary>
    /// Child "cloth", found in Start and tinted through its emission colour while shoujibiansetime
    /// is above zero; it stays null if the child does not exist.
    /// </summary>
    public Transform shoujibianse;
    public Transform shoujibianse2;
    public bool jiaoxue = false;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    public bool qiehuan1pd = false;
    public bool qiehuan2pd = false;
    /// <summary>
    /// Countdown for the red emission tint in Update; values from -5 to 0 trigger a single colour
    /// reset, and -10 marks the tint as already cleared.
    /// </summary>
    private float shoujibiansetime = 0f;
    /// <summary>
    /// Short window that counts up from 0 in FixedUpdate and is parked at -1 once it passes 0.1;
    /// while it is above 0 and PersonAttack_nan1.dazhong is set, the hit clips nearly freeze.
    /// </summary>
    private float dazhongtime = 0f;
    private bool chufa = false;
    private bool shuajingyuan = false;
    public bool xuegongpd = false;
    private bool laguai = false;
    /// <summary>
    /// Playback speed used by hitdazhao.
    /// </summary>
    private float dazhaosudu = 1f;
    public GameObject shoujiyinxiao;
    /// <summary>
    /// Each tm/mintime/tmpd trio below is a latch: FixedUpdate adds deltaTime to tm until it passes
    /// its 0.3 s limit, then sets tmpd to true; nothing in this code clears tmpd again.
    /// </summary>
    private float mintime = 0.3f;
    private float tm = 0f;
    private bool tmpd = false;
    private float mintime2 = 0.3f;
    private float tm2 = 0f;
    private bool tmpd2 = false;
    private float mintime3 = 0.3f;
    private float tm3 = 0f;
    private bool tmpd3 = false;
    private float mintime4 = 0.3f;
    private float tm4 = 0f;
    private bool tmpd4 = false;
    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen = 0f;
    private bool tmpd_nv2dingshen = false;
    public bool qianhoupd = false;
    private float luodilianzhao = 0.35f;
    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao1huaban;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public bool xuejino = false;
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Default life; Start overwrites it when zhonglei is 1, 2 or 3.
    /// </summary>
    public float life = 100f;
    public float life_dunpai = 300f;
    /// <summary>
    /// Set in Start to a copy of the starting life; max_powu is fixed at 2 there.
    /// </summary>
    private float life_powu;
    private int num_powu;
    private int max_powu;
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    private float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    public bool xiaoshi = false;
    /// <summary>
    /// Reused rotation for the spawned yanshizhadan effect; only its euler angles are assigned
    /// before use.
    /// </summary>
    Quaternion cc;

    private void Start()
    {
        // Scene lookups by name for anything not assigned in the inspector; GameObject.Find
        // returns null when no active object has that name.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Adds the component only when it is absent, so one object never gets two of them.
        if (gameObject.GetComponent<Obj_shake>())
        {
        }
        else
        {
            gameObject.AddComponent<Obj_shake>();
        }
        state = Hero_Hit.hit0;
        // Starting life depends on zhonglei: 1 gives 5000, 2 gives 3000, 3 gives 1000. Any other
        // value keeps the inspector value (100 by default).
        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            this.life = 5000f;
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
        {
            this.life = 3000f;
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            this.life = 1000f;
        }
        // The starting life is recorded here, after the zhonglei override has been applied.
        life_powu = life * 1f;
        max_powu = 2;
        if (texiao3 == null)
        {
            // Loads the effect prefab from a Resources folder when none was assigned.
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);
        if (gameObject.GetComponent<xuetiao_hf>())
        {
        }
        else
        {
            gameObject.AddComponent<xuetiao_hf>();
        }
        // Transform.Find returns null for a missing child; Update checks both references before
        // tinting.
        shoujibianse = gameObject.transform.Find("cloth");
        shoujibianse2 = gameObject.transform.Find("cloth01");
    }

    private void Update()
    {
        // While HfCaozuo.wudi is set, life cannot drop below 188, so the death check below cannot
        // fire during that time.
        if (gameObject.GetComponent<HfCaozuo>().wudi && life < 188) life = 188;
        // One-shot phase switch. For zhonglei 1 it fires when life first drops under 3000 (for
        // example, 5000 falling to 2950); for zhonglei 2 it fires under 1000. It forces the
        // HfAttack houkongfan attack, jumps the "duoshan" clip to 0.37 s before its end, and
        // copies the flag to HfAttack. The qiehuan flag keeps it from running a second time.
        if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            if (life < 3000 && !qiehuan1pd)
            {
                qiehuan1pd = true;
                gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                gameObject.GetComponent<Animation>()["duoshan"].time = gameObject.GetComponent<Animation>()["duoshan"].length - 0.37f;
                gameObject.GetComponent<HfAttack>().qiehuan1pd = true;
            }
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
        {
            if (life < 1000 && !qiehuan2pd)
            {
                qiehuan2pd = true;
                gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                gameObject.GetComponent<Animation>()["duoshan"].time = gameObject.GetComponent<Animation>()["duoshan"].length - 0.37f;
                gameObject.GetComponent<HfAttack>().qiehuan2pd = true;
            }
        }
        else if (this.gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
        }
        // The QTE button shows while xuruotime is positive, unless nan1's qibosspd is set; in that
        // case the button keeps its current state instead of being hidden.
        if (gameObject.GetComponent<HfCaozuo>().xuruotime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd) qteanniu.SetActive(true);
        }
        else
        {
            qteanniu.SetActive(false);
        }
        // The pomu effect follows the same rule, driven by pomutime.
        if (gameObject.GetComponent<HfCaozuo>().pomutime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd) pomutexiao.SetActive(true);
        }
        else
        {
            pomutexiao.SetActive(false);
        }
        // Re-asserted every frame while life is at or below zero, so any other hit state is
        // replaced by die, which AttackUpdate then runs.
        if (life <= 0)
        {
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
            gameObject.GetComponent<HfHit>().state = HfHit.Hero_Hit.die;
        }
        // Spawns the yanshizhadan effect only once the spine bone exists. It is parented to that
        // bone's parent at a fixed local offset and the reference is cached, so it is spawned
        // again only if that object is destroyed.
        if (yanshizhadan_jianqi == null && gameObject.GetComponent<HfCaozuo>().Bip01_Spine1 != null)
        {
            var go = Resources.Load("texiao/yanshizhadan") as GameObject;
            var angle = transform.rotation.eulerAngles;
            // The effect is created facing the same way as this object; right after parenting, its
            // local rotation is reset to zero.
            cc.eulerAngles = angle;
            var go2 = Instantiate(go, transform.position + new Vector3(0, 0, 0), cc);
            go2.transform.parent = gameObject.GetComponent<HfCaozuo>().Bip01_Spine1.parent;
            go2.transform.localPosition = new Vector3(-8.00056e-002f, 1.800000e-001f, -0.0350f);
            go2.transform.localEulerAngles = new Vector3(0, 0, 0);
            yanshizhadan_jianqi = go2;
        }

        // The tint fades in Update steps of fixedDeltaTime × 8.8. For example, with fixedDeltaTime
        // at 0.02 each frame removes 0.176, so a value of 1 lasts about 6 frames whatever the
        // frame rate.
        if (shoujibiansetime > 0)
        {
            shoujibiansetime -= Time.fixedDeltaTime * 8.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.258f, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.258f, 0, 0));
            }
        }
        else if (shoujibiansetime > -5)
        {
            shoujibiansetime = -10f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
    }

    private void FixedUpdate()
    {
        // dazhongtime cycle: it grows only while it is at or above 0 and is parked at -1 after
        // passing 0.1. With ysbs and dundao at 1 and a 0.02 step, it gains 0.0168 per step, so it
        // takes 6 steps.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1f;
        }
        if (dazhongtime >= 0)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the growth rate does
            // not depend on frame rate.
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
        }
        // Hit handlers run on the fixed step before the cooldown timers advance; their movey/movez
        // values are therefore per fixed step.
        AttackUpdate();
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 += Time.deltaTime;
        }
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 += Time.deltaTime;
        }
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 += Time.deltaTime;
        }
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }
    }

    private void AttackUpdate()
    {
        // Only runs while HfAnimation is in its hit state; hit0 and any state not listed here fall
        // through and do nothing.
        if (gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    hit1();
                    break;
                case Hero_Hit.hit2:
                    hit2();
                    break;
                case Hero_Hit.hit3:
                    hit3();
                    break;
                case Hero_Hit.hit10:
                    hit10();
                    break;
                case Hero_Hit.hitfukong:
                    hitfukong();
                    break;
                case Hero_Hit.hit6:
                    hit6();
                    break;
                case Hero_Hit.hit7:
                    hit7();
                    break;
                case Hero_Hit.hitxiapi:
                    hitxiapi();
                    break;
                case Hero_Hit.hitdazhao:
                    hitdazhao();
                    break;
                case Hero_Hit.fangyushouji:
                    fangyushouji();
                    break;
                case Hero_Hit.fangyuzhongshouji:
                    fangyuzhongshouji();
                    break;
                case Hero_Hit.die:
                    die();
                    break;
            }
        }
    }

    /// <summary>
    /// Death sequence, driven by the "die" clip's own time: the first 0.2 s at speed 1, then 0.65
    /// until 2.6 s, then frozen. Every speed is scaled by zhuangtai.shijianzanting.
    /// </summary>
    private void die()
    {
        gameObject.GetComponent<Animation>().Play("die");
        if (gameObject.GetComponent<Animation>()["die"].time < 0.2f)
        {
            // LookAt followed by keeping only the yaw turns the body toward nan1 without tilting
            // it.
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            gameObject.GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["die"].time > 2.6f)
        {
            gameObject.GetComponent<Animation>()["die"].speed = 0f * zhuangtai.shijianzanting * 1f;
            // Once the clip is frozen, the object is removed when xuegongpd is set.
            if (xuegongpd) Destroy(this.gameObject);
        }
        else
        {
            gameObject.GetComponent<Animation>()["die"].speed = 0.65f * zhuangtai.shijianzanting * 1f;
        }
        // A steady downward pull every step; the backward slide is applied only between 0.2 s and
        // 0.75 s of the clip.
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["die"].time > 0.2f && gameObject.GetComponent<Animation>()["die"].time < 0.75f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 5f;
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        // Near the clip's end (0.1 s plus fps.ccyanchi before its length), control returns to
        // hit0/idle. If life is still zero or below, Update sets die again on the next frame.
        if (gameObject.GetComponent<Animation>()["die"].time > gameObject.GetComponent<Animation>()["die"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
        // One-time payout once the clip passes 2.5 s with life still at or below zero. It sets
        // zhonglei to 1, opens wupin, sends jingyuan toward HfCaozuo's target, clears guai.chouhen
        // and activates shuaguai when assigned. shuajingyuan blocks any repeat.
        if (gameObject.GetComponent<Animation>()["die"].time > 2.5f && life <= 0 && !shuajingyuan)
        {
            GetComponent<HfCaozuo>().zhonglei = 1;
            shuajingyuan = true;
            this.wupin.GetComponent<wupin>().open(gameObject.transform, 0.05f);
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<HfCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
            guai.chouhen = 0;
            if (this.shuaguai)
            {
                this.shuaguai.SetActive(true);
            }
            
            
            // With xiaoshi set, the body is destroyed at payout instead of waiting for the freeze.
            if (xiaoshi)
            {
                Destroy(gameObject);
            }
        }
    }

    /// <summary>
    /// Light hit reaction on "beiji01". For the first 0.2 s the character faces nan1 and plays at
    /// 0.88× (0.8 × 1.1); after that it plays at 0.55×, both scaled by shijianzanting. While the
    /// dazhong window is open, the speed drops to 0.01.
    /// </summary>
    private void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting * 1.1f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        // Knockback only during the clip's first 0.15 s. With z = 1, a 0.02 step and
        // shijianzanting 1, movez = -0.02 × 1.2 × 2 × 2.18 ≈ -0.105 per step. During the dazhong
        // freeze it multiplies by zero.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.150f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1.2f * 2f * 0f;
            }
            else
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1.2f * 2f * zhuangtai.shijianzanting * 2.18f;
            }
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        // Ends 0.2 s plus fps.ccyanchi before the clip's length, returning to hit0/idle.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Super-move hit: a fixed speed with no dazhong freeze and no shijianzanting scaling. movey is
    /// zero, so there is no downward pull, and there is a small constant backward drift of 0.2 ×
    /// deltaTime.
    /// </summary>
    private void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        GetComponent<HfAnimation>().movey = 0f;
        GetComponent<HfAnimation>().movez = -Time.deltaTime * 0.1f * 2f;
        // It ends 0.1 s before the clip's end, sooner than the 0.2 s margin used by hit1 to hit3.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same timing, speeds, freeze rule and knockback as hit1, applied to the "beiji02" clip.
    /// </summary>
    private void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting * 1.1f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0f && gameObject.GetComponent<Animation>()["beiji02"].time < 0.150f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1.2f * 2f * 0f;
            }
            else
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1.2f * 2f * zhuangtai.shijianzanting * 2.18f;
            }
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same as hit1 on "beiji03", except the push lasts 0.175 s and drops the 1.2 factor. At z = 1
    /// and a 0.02 step, that is -0.02 × 2 × 2.18 ≈ -0.087 per step.
    /// </summary>
    private void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting * 1.1f;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.175f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1f * 2f * 0f;
            }
            else
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 1f * 2f * zhuangtai.shijianzanting * 2.18f;
            }
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Heavy hit on "beiji10". The dazhong freeze is checked only in the first 0.2 s; after that,
    /// speed follows HfAnimation.suijiqishen, cut to 0.68× of it once the clip passes 1.6 s.
    /// </summary>
    private void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else if (gameObject.GetComponent<Animation>()["beiji10"].time > 1.6f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<HfAnimation>().suijiqishen * 0.68f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<HfAnimation>().suijiqishen * zhuangtai.shijianzanting;
        }
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        // Longer knockback: 0.55 s at z × 3 per second of step, zeroed while the dazhong window is
        // open.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 3f * 0f;
            }
            else
            {
                GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 3f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Launch into the air. The clip is cut into time bands, each with its own lift, push and
    /// speed, and the rise weakens band by band. Playback drops from 0.777 to 0.6216 (0.8 × 0.777)
    /// and then to 0.1554 (0.2 × 0.777), so the airborne part plays slowly. None of these speeds
    /// use shijianzanting.
    /// </summary>
    private void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();
        }
        // Default downward pull, overwritten in every band below, since the final else covers any
        // time outside the earlier ranges.
        GetComponent<HfAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 3.5f * z * 4f;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 2.5f * z * 4f;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 1.5f * z * 3f;
            GetComponent<HfAnimation>().movey = Time.deltaTime * 10.5f * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 1.5f * z * 3f;
            GetComponent<HfAnimation>().movey = 0f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 1.5f * z * 3f;
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 1f * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else
        {
            GetComponent<HfAnimation>().movez = -Time.deltaTime * 1.5f * z * 3f;
            GetComponent<HfAnimation>().movey = -Time.deltaTime * 3f * y * 3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        // At the clip's end, motion is cleared and HfAnimation goes to jumpdaiji; `state` is not
        // reset here, so it still reads hitfukong afterwards.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<HfAnimation>().movez = 0f;
            GetComponent<HfAnimation>().movey = 0f;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Short air hit: fixed speed 1 and turning through HfAnimation.zhuan() during the first 0.2 s.
    /// Only the first 0.1 s applies a small drop and push; after that the body holds still until
    /// the clip hands off to hit0/jumpdaiji.
    /// </summary>
    private void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<HfAnimation>().movey = 0f;
            GetComponent<HfAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Identical to hit6, using the "beiji07" clip.
    /// </summary>
    private void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<HfAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<HfAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<HfAnimation>().movey = 0f;
            GetComponent<HfAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.jumpdaiji;
        }
    }
}

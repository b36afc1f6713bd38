/*
 * Gives a character its weapon models and move clips and keeps them in step with its combat state.
 * Start loads animation clips from Resources and registers each on the character's Animation
 * component under the name other code plays it by. FixedUpdate runs every physics step and reads
 * FjAnimation's state, movex and bingdongtime and FjHit's state, then shows or hides weapon
 * models, most of them held on PersonAttack_nan1. It picks between drawn and holstered models,
 * sets the weapon hitbox and poses the heavy dual-weapon model. Only when the character is neither
 * being hit nor at the exact freeze value does it hand over to AttackUpdate.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
    /// <summary>
    /// Current attack move. FixedUpdate reads it to decide whether horizontal movement is kept and
    /// which pose the heavy dual-weapon model takes.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Besides the model references, this object's BoxCollider serves as the weapon hitbox:
    /// FixedUpdate resizes, disables and recentres it.
    /// </summary>
    public GameObject wuqi;//武器骨骼
    public GameObject wuqi_model;//武器的其中一种模型,匕首
    public GameObject wuqijianqiao_model;
    public GameObject quantaozuo;
    public GameObject quantaoyou;
    /// <summary>
    /// FixedUpdate has branches only for 0, 1, 2, 3, 30 and 5, and 3 and 30 share every branch. Any
    /// other value matches none of them, so the model and collider settings from the last matching
    /// step stay as they were.
    /// </summary>
    public int wuqinum = 1;//武器的类型1刀2枪
    /// <summary>
    /// Picks which dual-weapon set is shown when wuqinum is 5: 1 selects the light pair (two
    /// models), 2 the single heavy model. Any other value turns neither on.
    /// </summary>
    public int shuangchiqiehuan = 1;
    public string missfx = "qian";
    /// <summary>
    /// Seconds summed in FixedUpdate while wuqinum is 5 and the character is out of attack and not
    /// dying. Once it passes 1.18, the holstered dual-weapon model appears.
    /// </summary>
    private float timecccc;
    public GameObject fuzi;
    public GameObject fuzihb;
    public GameObject fuzi_huo;
    public GameObject fuzi_huohb;
    public GameObject maomao;
    public GameObject maomao_huo;
    public GameObject[] baohuo;

    /// <summary>
    /// Each clip is loaded as a prefab from a Resources path, and the clip on that prefab's
    /// Animation component is added under a fixed name. If a path does not resolve, Resources.Load
    /// returns null and the chained GetComponent call throws, ending Start at that line. Clips
    /// after that line are then never registered.
    /// </summary>
    void Start()
    {
        // Attack state starts at attack1_1 whenever the component starts, regardless of any
        // earlier value set in the inspector.
        state = Hero_Attack.attack1_1;

        // ClampForever makes a finished clip hold its last frame instead of stopping or looping,
        // so a move stays posed until another clip replaces it.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;

        // Roll and spear-guard clips: guard loop, guard counter and guard end, all from the
        // xinjineng folder.
        AnimationClip fangun = Resources.Load<GameObject>("xinjineng/fangjin@fangun").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(fangun, "fangun");
        AnimationClip fangyu_xunhuan = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_xunhuan").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(fangyu_xunhuan, "qiangfangyu_xunhuan");
        AnimationClip fangyufanji = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyufanji").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(fangyufanji, "qiangfangyufanji");
        AnimationClip fangyuover = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_over").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(fangyuover, "qiangfangyu_over");


        // Fist clips: four normal hits, three heavy hits, combo pieces, a dodge and a grab. Each
        // is registered under the same name as the part of its path after the @.
        AnimationClip quanputonggongji1 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanputonggongji1, "quan_putonggongji1");
        AnimationClip quanputonggongji2 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanputonggongji2, "quan_putonggongji2");
        AnimationClip quanputonggongji3 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanputonggongji3, "quan_putonggongji3");
        AnimationClip quanputonggongji4 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji4").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanputonggongji4, "quan_putonggongji4");
        AnimationClip quanzhonggongji1 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzhonggongji1, "quan_zhonggongji1");
        AnimationClip quanzhonggongji2 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzhonggongji2, "quan_zhonggongji2");
        AnimationClip quanzhonggongji3 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzhonggongji3, "quan_zhonggongji3");
        AnimationClip quanzuhe2_1 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzuhe2_1, "quan_zuhe2_1");
        AnimationClip quanzuhe2_2 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzuhe2_2, "quan_zuhe2_2");
        AnimationClip quanzuhe2_3 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzuhe2_3, "quan_zuhe2_3");
        AnimationClip quanzuhe4 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe4").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzuhe4, "quan_zuhe4");
        AnimationClip quanzuhe5_3 = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe5_3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzuhe5_3, "quan_zuhe5_3");
        AnimationClip quanshanbi = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_shanbi").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanshanbi, "quan_shanbi");
        AnimationClip quanzhua = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhua").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(quanzhua, "quan_zhua");

        // Dual-weapon clips. The registered names must match what the playing code asks for, not
        // the resource file names.
        AnimationClip shuangchisshuangchi_putonggongji1 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchisshuangchi_putonggongji1, "shuangchi_putonggongji1");
        AnimationClip shuangchisshuangchi_putonggongji2 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchisshuangchi_putonggongji2, "shuangchi_putonggongji2");
        AnimationClip shuangchisshuangchi_putonggongji3 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchisshuangchi_putonggongji3, "shuangchi_putonggongji3");
        AnimationClip shuangchisshuangchi_putonggongji4 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji4").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchisshuangchi_putonggongji4, "shuangchi_putonggongji4");
        AnimationClip shuangchishuangchizhonggongji1 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zhonggongji1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizhonggongji1, "shuangchi_zhonggongji1");
        AnimationClip shuangchishuangchizhonggongji2 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zhonggongji2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizhonggongji2, "shuangchi_zhonggongji2");
        AnimationClip shuangchishuangchikongzhonggongji2 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzhonggongji2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchikongzhonggongji2, "shuangchi_kongzhonggongji2");
        // The three zuhe1 clips load files whose names end in _new but are registered without that
        // suffix. Code playing "shuangchi_zuhe1_1" therefore gets the _new animation.
        AnimationClip shuangchishuangchizuhezuhe1_1 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_1_new").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhezuhe1_1, "shuangchi_zuhe1_1");
        AnimationClip shuangchishuangchizuhezuhe1_2 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_2_new").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhezuhe1_2, "shuangchi_zuhe1_2");
        AnimationClip shuangchishuangchizuhezuhe1_3 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_3_new").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhezuhe1_3, "shuangchi_zuhe1_3");
        AnimationClip shuangchishuangchizuhezuhe2_1 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe2_1").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhezuhe2_1, "shuangchi_zuhe2_1");
        AnimationClip shuangchizuhezuhe2_2 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe2_2").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchizuhezuhe2_2, "shuangchi_zuhe2_2");
        AnimationClip shuangchishuangchizuhe3 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe3").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhe3, "shuangchi_zuhe3");
        AnimationClip shuangchishuangchizuhezuhe4 = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe4").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchishuangchizuhezuhe4, "shuangchi_zuhe4");

        // Dual-weapon guard start and loop, plus a counter clip loaded from the xinjineng folder
        // and registered under the name dajianfangyufanji.
        AnimationClip shuangchifangyu_start = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyu_start").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchifangyu_start, "shuangchi_fangyu_start");
        AnimationClip shuangchifangyu_xunhuan = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyu_xunhuan").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(shuangchifangyu_xunhuan, "shuangchi_fangyu_xunhuan");
        AnimationClip xinjinengshuangchifangyu_dajianfangyufanji = Resources.Load<GameObject>("xinjineng/fangjin@dajianfangyufanji").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(xinjinengshuangchifangyu_dajianfangyufanji, "dajianfangyufanji");


        // Registered as "zhouyin_nuhou", not under its file name nuhou, so callers must use the
        // registered name.
        AnimationClip nuhou = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@nuhou").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(nuhou, "zhouyin_nuhou");

        AnimationClip hejiu = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@hejiu").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(hejiu, "hejiu");
    }
    public bool shuangchi_zuhe2pd;
    public bool shuangchi_zuhe3pd;
    public bool shuangchi_fangfanpd;
    public bool shuangchi_zuhe4pd;
    public bool zuhe3_1pd;
    private int zuhe3_1num = 0;
    public bool zuhe4_2pd;
    public bool zqiang_tingdungongji2_1pd;
    public bool zqiang_tingdungongji3_1pd;
    public bool dajian_zhongduangongji2pd;
    public bool dajian_xuligongji1pd;
    public bool quan_zuhe2_1pd;
    private int quan_zuhe4num = 0;
    public bool quan_zuhe4pd;
    private int zadinum = 0;

    /// <summary>
    /// Runs in fixed steps, so Time.deltaTime read inside it equals the fixed timestep. The method
    /// works in three passes. The first handles movement, the hitbox and drawn or holstered models,
    /// depending on whether the character is attacking. The second hides the model families that do
    /// not belong to wuqinum. The third calls AttackUpdate unless the character is hit or frozen.
    /// </summary>
    void FixedUpdate()
    {
        // FjAnimation's state is the single source for attacking versus every other state. The
        // whole else branch below therefore covers idle, movement and hit alike.
        if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack)
        {
            // shuangchi_zuhe4 is the only attack whose movex survives this step. Every other
            // attack has its horizontal movement cleared each fixed step.
            if (state != Hero_Attack.shuangchi_zuhe4)
            {
                GetComponent<FjAnimation>().movex = 0f;
            }

            // While attacking with dual weapons, the heavy model is repositioned every step. The
            // three zuhe1 parts, zuhe2_2 and the three fangyu states take the first pose; every
            // other attack takes the second.
            if (wuqinum == 5)
            {
                if (state == Hero_Attack.shuangchi_zuhe1_1 || state == Hero_Attack.shuangchi_zuhe1_2 || state == Hero_Attack.shuangchi_zuhe1_3 || state == Hero_Attack.shuangchi_zuhe2_2
                    || state == Hero_Attack.fangyu1 || state == Hero_Attack.fangyu2 || state == Hero_Attack.fangyu3)
                {
                    // First pose. The same position and angles are written again in the
                    // blocked-hit branch further down, so a change to this pose must be made in
                    // both places.
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localPosition = new Vector3(-0.05f, 0.015f, -0.15f);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localEulerAngles = new Vector3(87.562f, -7f, 0.5f);
                }
                else
                {
                    // Second pose, matched by the else branch of the later wuqinum 5 block.
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localPosition = new Vector3(0.0066f, -0.012f, -0.6f);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localEulerAngles = new Vector3(86.398f, -6.307f, 1.963f);
                }
            }
        }
        else
        {
            // Outside attack the hitbox is reset to a fixed size and disabled, so a disabled
            // collider reports no contacts. The size reset also keeps any size set during an
            // attack from carrying into the next one.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Unlike the attack branch, here movex is cleared with no exception.
            GetComponent<FjAnimation>().movex = 0f;

            // For each weapon type, a drawn model is shown during certain hit states and the
            // holstered model at all other times. Which hit states count differs per weapon.
            if (wuqinum == 1)
            {
                // Type 1 shows the drawn model only on a fangyuzhongshouji hit or on death. For
                // example, a plain hit keeps the holstered model.
                if ((gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyuzhongshouji) || (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.die))
                {
                    wuqi_model.SetActive(true);
                    wuqijianqiao_model.SetActive(false);
                }
                else
                {
                    wuqi_model.SetActive(false);
                    wuqijianqiao_model.SetActive(true);
                }
            }
            else if (wuqinum == 2)
            {
                // Type 2 uses fangyushouji instead of fangyuzhongshouji, besides death.
                if ((gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.die))
                {
                    gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(true);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
                }
                else
                {
                    gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(true);
                }
            }
            else if (wuqinum == 3 || wuqinum == 30)
            {
                // Types 3 and 30 show the drawn model only on death.
                if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.die)
                {
                    gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(true);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
                }
                else
                {
                    gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(true);
                }
            }
            else if (wuqinum == 5)
            {
                // On death, the dual-weapon set named by shuangchiqiehuan is shown and both
                // holstered models are hidden.
                if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.die)
                {
                    if (shuangchiqiehuan == 1)
                    {
                        gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(true);
                        gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(true);
                    }
                    else if (shuangchiqiehuan == 2)
                    {
                        gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                    }
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                }
                else
                {
                    // Not dying: all three drawn dual-weapon models are hidden right away, but the
                    // holstered one appears only after the delay below.
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                    // Adds one fixed step per call; at a 0.02 s step, the sum passes 1.18 after
                    // about 60 calls.
                    timecccc += Time.deltaTime;
                    // Before the threshold, both holstered models keep whatever state they had, so
                    // for a moment neither drawn nor holstered weapons may show.
                    if (timecccc > 1.18f)
                    {
                        if (shuangchiqiehuan == 1)
                        {
                            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(true);
                            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                        }
                        else if (shuangchiqiehuan == 2)
                        {
                            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(true);
                            gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                        }
                    }
                }
            }
            // Runs after the block above in the same step, so for a guard hit its settings
            // override it. On fangyushouji or fangyuzhongshouji the heavy drawn model is switched
            // back on and put in the guard pose, even though the earlier branch had just hidden
            // it.
            if (wuqinum == 5)
            {
                if ((gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyushouji) || (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyuzhongshouji))
                {
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(true);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localPosition = new Vector3(-0.05f, 0.015f, -0.15f);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localEulerAngles = new Vector3(87.562f, -7f, 0.5f);
                }
                else
                {
                    // Any other non-attack state puts the heavy model back in the carry pose
                    // matching the attack branch's second pose.
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localPosition = new Vector3(0.0066f, -0.012f, -0.6f);
                    gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.transform.localEulerAngles = new Vector3(86.398f, -6.307f, 1.963f);
                }
            }
        }

        // This pass runs whether or not the character is attacking. It hides the models of every
        // weapon family other than the current one and sets the hitbox centre: z 0.4 for types 0
        // and 5, z -0.2 for types 1, 2, 3 and 30.
        if (wuqinum == 0)
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model1.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
            // Unity's object-to-bool test is false for null or destroyed objects. Only the first
            // light model is tested, and the other four dual-weapon models are touched only when
            // it exists.
            if (gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1)
            {
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            // With no weapon the hitbox centre moves forward to z 0.4, and the two gauntlet models
            // are shown below.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0.4f);
            // The test is on the right gauntlet alone; the left one is switched together with it.
            if (quantaoyou)
            {
                quantaoyou.SetActive(true);
                quantaozuo.SetActive(true);
            }
        }
        else if (wuqinum == 1)
        {
            // Type 1 leaves wuqi_model and wuqijianqiao_model alone here, because the non-attack
            // branch above sets them. During an attack their state is not changed by this method.
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
            if (gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1)
            {
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            // Types 1, 2, 3 and 30 all centre the hitbox at z -0.2.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -0.2f);
            if (quantaoyou)
            {
                quantaoyou.SetActive(false);
                quantaozuo.SetActive(false);
            }
        }
        else if (wuqinum == 2)
        {
            // Type 2 leaves its own spear models to the non-attack branch and hides the blade,
            // great-sword and dual-weapon models.
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model1.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
            if (gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1)
            {
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -0.2f);
            if (quantaoyou)
            {
                quantaoyou.SetActive(false);
                quantaozuo.SetActive(false);
            }
        }
        else if (wuqinum == 3 || wuqinum == 30)
        {
            // Types 3 and 30 hide blade, spear and dual-weapon models; the great-sword models are
            // set only in the non-attack branch.
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model1.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
            if (gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1)
            {
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model.SetActive(false);
                gameObject.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model.SetActive(false);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -0.2f);
            if (quantaoyou)
            {
                quantaoyou.SetActive(false);
                quantaozuo.SetActive(false);
            }
        }
        else if (wuqinum == 5)
        {
            // Type 5 does not touch the dual-weapon models here, since their visibility and pose
            // come from the blocks above. It needs no null test because it never dereferences
            // them.
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model1.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqiang_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqiqianghb_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajian_model.SetActive(false);
            gameObject.GetComponent<PersonAttack_nan1>().wuqidajianhb_model.SetActive(false);
            // Same forward centre as the no-weapon case, z 0.4.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0f, 0.4f);
            if (quantaoyou)
            {
                quantaoyou.SetActive(false);
                quantaozuo.SetActive(false);
            }
        }

        // During a hit, the model and collider updates above still apply, but no attack logic runs
        // for this step.
        if (gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit)
        {
            return;
        }
        // Only the exact float 0.1f stops the step here. Any other value, 0 or 0.2 for instance,
        // lets AttackUpdate run.
        if (gameObject.GetComponent<FjAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        // Reached only when not hit and not at the freeze value, after this step's model
        // visibility is already settled.
        AttackUpdate();
    }
}

/*
 * A debug monster spawner. OnGUI shows the selected monster type and key hints. Update cycles the
 * selection with plus and minus, instantiates the matching prefab near this object on Enter, and
 * destroys spawned monsters on the 7 key. Each spawned instance is recorded in
 * zhuangtai.houzi_all, parented under wupin, and wired to fj or fl as its target through its Hit,
 * Animation and Caozuo scripts. After each spawn, the guai component on wupin gets a rebuilt array
 * of every CharacterController object under wupin. The index numguai is read by both the label
 * chain and the prefab chain, so both must keep the same 1 to 33 numbering.
 */
using UnityEngine;

/// <summary>
/// 增加怪物
/// </summary>
public class tianjia_guai : MonoBehaviour 
{
    /// <summary>
    /// One prefab per selectable type, matched to numguai in declaration order up to zhaohf at 29;
    /// after that, 30 is zhaotufu, 31 zhaojiangjun, 32 zhaofj and 33 zhaojiangjun_fuzi.
    /// </summary>
    public GameObject zhaoxiaogou;
    public GameObject zhaozibaozhu;
    public GameObject zhaodagou;
    public GameObject zhaoxmy1;
    public GameObject zhaoxmy2;
    public GameObject zhaoxmy3;
    public GameObject zhaoxmy4;
    public GameObject zhaoBxmy1;
    public GameObject zhaoBxmy2;
    public GameObject zhaoBxmy3;
    public GameObject zhaobianfu;
    public GameObject zhaonvyao;
    public GameObject zhaoxlx1;
    public GameObject zhaoxlx2;
    public GameObject zhaoxlx3;
    public GameObject zhaoxlx4;
    public GameObject zhaozlx1;
    public GameObject zhaozlx2;
    public GameObject zhaozlx3;
    public GameObject zhaozlx4;
    public GameObject zhaodlx1;
    public GameObject zhaodlx2;
    public GameObject zhaodlx3;
    public GameObject zhaodlxboss;
    public GameObject zhaoshixuejingying;
    public GameObject zhaoshixue;
    public GameObject zhaoshadan;
    public GameObject zhaofl;
    public GameObject zhaohf;
    public GameObject zhaofj;
    public GameObject zhaotufu;
    public GameObject zhaojiangjun;
    public GameObject zhaojiangjun_fuzi;

    /// <summary>
    /// Parent of every spawned monster and the root searched by the 7-key clear and by the houzi
    /// rebuild.
    /// </summary>
    public GameObject wupin;

    public GameObject xueji3;

    /// <summary>
    /// The two possible targets, chosen by weapon index on each Enter press; fj is also handed
    /// directly to several Hit scripts whichever target is chosen.
    /// </summary>
    public GameObject fj;
    public GameObject fl;

    /// <summary>
    /// Keeps its value between Enter presses, so a weapon index outside 0 to 5 reuses the previous
    /// target, which is null before the first such press.
    /// </summary>
    private GameObject target;

    public GUISkin skin;

    /// <summary>
    /// Selection index, kept between 1 and 33 by the plus and minus keys, which wrap at both ends.
    /// </summary>
    private int numguai = 1;//怪的类型

    private string guainame = "";

    /// <summary>
    /// Scratch array used only while rebuilding guai.houzi after a spawn.
    /// </summary>
    private CharacterController[] houzicc;

    /// <summary>
    /// Spawn rotation, overwritten with this object's rotation on each Enter press.
    /// </summary>
    private Quaternion cc = new Quaternion();

    private GameObject guaishili;

	// Use this for initialization
	void Start () 
    {
	}

    /// <summary>
    /// Immediate-mode GUI can run several times per frame, so the name lookup and the labels are
    /// recomputed on each call.
    /// </summary>
    void OnGUI()
    {
        // The hints are hidden while either UI flag is set.
        if (zhuangtai.dazhaoui)
        {
            return;
        }

        if (zhuangtai.ui)
        {
            return;
        }

        GUI.skin = skin;
        // Scales the layout by screen width against a 1920 baseline: 1280 wide gives about 0.667,
        // and 1920 gives 1.
        float bilix = (Screen.width * 1.0f) / 1920 * 1;
        // These two ultrawide sizes get fixed factors; width alone would give 1.333 and about
        // 1.79.
        if (Screen.width == 2560 && Screen.height == 1080) bilix = 1f;
        if (Screen.width == 3440 && Screen.height == 1440) bilix = 1.35f;

        // Paused time hides the hints too; the skin is still assigned before this return.
        if (Time.timeScale == 0) return;

        // This chain must stay in step with the prefab chain in Update by index; any value outside
        // 1 to 33 reads 无.
        if (numguai == 1)
        {
            guainame = "小狗";
        }
        else if (numguai == 2)
        {
            guainame = "自爆虫";
        }
        else if (numguai == 3)
        {
            guainame = "精英大狗";
        }
        else if (numguai == 4)
        {
            guainame = "小魔妖用刀";
        }
        else if (numguai == 5)
        {
            guainame = "小魔妖用弓";
        }
        else if (numguai == 6)
        {
            guainame = "小魔妖用匕首";
        }
        else if (numguai == 7)
        {
            guainame = "小魔妖用盾";
        }
        else if (numguai == 8)
        {
            guainame = "大魔妖用棍锤";
        }
        else if (numguai == 9)
        {
            guainame = "大魔妖用长刀";
        }
        else if (numguai == 10)
        {
            guainame = "大魔妖用双锤";
        }
        else if (numguai == 11)
        {
            guainame = "飞天蝙蝠";
        }
        else if (numguai == 12)
        {
            guainame = "女幽灵";
        }
        else if (numguai == 13)
        {
            guainame = "低级灵虚爪子";
        }
        else if (numguai == 14)
        {
            guainame = "低级灵虚弓箭";
        }
        else if (numguai == 15)
        {
            guainame = "低级灵虚匕首";
        }
        else if (numguai == 16)
        {
            guainame = "低级灵虚盾";
        }
        else if (numguai == 17)
        {
            guainame = "中级灵虚匕首";
        }
        else if (numguai == 18)
        {
            guainame = "中级灵虚弓箭";
        }
        else if (numguai == 19)
        {
            guainame = "中级灵虚法杖";
        }
        else if (numguai == 20)
        {
            guainame = "中级灵虚剑";
        }
        else if (numguai == 21)
        {
            guainame = "高级灵虚双刀";
        }
        else if (numguai == 22)
        {
            guainame = "高级灵虚大剑";
        }
        else if (numguai == 23)
        {
            guainame = "高级灵虚法杖";
        }
        else if (numguai == 24)
        {
            guainame = "BOSS灵虚护法";
        }
        else if (numguai == 25)
        {
            guainame = "BOSS小嗜血狂魔";
        }
        else if (numguai == 26)
        {
            guainame = "BOSS大嗜血狂魔";
        }
        else if (numguai == 27)
        {
            guainame = "BOSS沙尔单";
        }
        else if (numguai == 28)
        {
            guainame = "BOSS小鲤";
        }
        else if (numguai == 29)
        {
            guainame = "BOSS皇甫";
        }
        else if (numguai == 30)
        {
            guainame = "BOSS屠夫";
        }
        else if (numguai == 31)
        {
            guainame = "金陵城守卫";
        }
        else if (numguai == 32)
        {
            guainame = "BOSS苏叶锦";
        }
        else if (numguai == 33)
        {
            guainame = "BOSS金陵城守卫精英";
        }
        else
        {
            guainame = "无";
        }

        // Every rectangle scales by bilix, so on a 1920-wide screen the four lines sit at y 360,
        // 380, 420 and 440 with the gap after the second line.
        GUI.Label(new Rect(20 * bilix, 360 * bilix, 500 * bilix, 80 * bilix), "当前怪物：" + guainame + "(键盘 + - 调整)");

        GUI.Label(new Rect(20 * bilix, 380 * bilix, 500 * bilix, 80 * bilix), "按回车键添加");

        GUI.Label(new Rect(20 * bilix, 420 * bilix, 500 * bilix, 80 * bilix), "按数字9键回蓝");

        GUI.Label(new Rect(20 * bilix, 440 * bilix, 500 * bilix, 80 * bilix), "按数字7键清场");
    }

	// Update is called once per frame
	void Update () 
    {
        // Clear: destroys each object under wupin, at any depth, that carries one of the listed
        // controller scripts; objects without one of those scripts are left alone.
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            // Without includeInactive, inactive descendants are not returned, so inactive monsters
            // are not cleared; wupin's own Transform is part of the result.
            Transform [] hhh = wupin.GetComponentsInChildren<Transform>();

            for (int i = 0; i < hhh.Length; i++)
            {
                // Destroy takes effect at the end of the frame, so the array stays walkable while
                // this loop runs.
                if (hhh[i])
                {
                    if (hhh[i].GetComponent<GouCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<BGouCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<TaldenixCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<BTaldenixCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<BianfuCaozuo>())
                    {
                        // A bat with this exact name is kept; every other bat is destroyed.
                        if(hhh[i].gameObject.name != "bianfu (ccccccc)") Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<NvyaoCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<XlxCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<ZlxCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<GarrovelCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<ShixueCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<ShadanCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<FlCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<HfCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<FjCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                    else if (hhh[i].GetComponent<TufuCaozuo>())
                    {
                        Destroy(hhh[i].gameObject);
                    }
                }
            }
            
            // Empties zhuangtai.houzi_all so it no longer lists the monsters destroyed by this
            // key, including any entries that were not under wupin.
            for (int i = 0; i < zhuangtai.houzi_all.Count; i++)
            {
                zhuangtai.houzi_all.Remove(zhuangtai.houzi_all[i]);
            }
            zhuangtai.houzi_all.Clear();
        }

        if (Input.GetKeyDown(KeyCode.Equals) || Input.GetKeyDown(KeyCode.KeypadPlus))
        {
            // Wraps forward: plus at 33 gives 34, which resets to 1.
            numguai++;
            if (numguai >= 34) numguai = 1;

        }

        if (Input.GetKeyDown(KeyCode.Minus) || Input.GetKeyDown(KeyCode.KeypadMinus))
        {
            numguai--;
            // Wraps backward: minus at 1 gives 0, which resets to 33.
            if (numguai <= 0) numguai = 33;
        }

        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
        {
            // Weapon indices 0, 1, 2, 3 and 5 target fj; index 4 targets fl.
            if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
            {
                target = fj;
            }
            else if (zhuangtai.fjwuqi == 4)
            {
                target = fl;
            }

            // New monsters take this object's rotation; adding a zero vector leaves it unchanged.
            Vector3 euler = transform.rotation.eulerAngles;
            euler = euler + new Vector3(0, 0, 0);
            cc.eulerAngles = euler;

            // Chooses the prefab with the same index the label chain uses; Instantiate throws if
            // the chosen field is unassigned in the inspector.
            if (numguai == 1)
            {
                guaishili = zhaoxiaogou;
            }
            else if (numguai == 2)
            {
                guaishili = zhaozibaozhu;
            }
            else if (numguai == 3)
            {
                guaishili = zhaodagou;
            }
            else if (numguai == 4)
            {
                guaishili = zhaoxmy1;
            }
            else if (numguai == 5)
            {
                guaishili = zhaoxmy2;
            }
            else if (numguai == 6)
            {
                guaishili = zhaoxmy3;
            }
            else if (numguai == 7)
            {
                guaishili = zhaoxmy4;
            }
            else if (numguai == 8)
            {
                guaishili = zhaoBxmy1;
            }
            else if (numguai == 9)
            {
                guaishili = zhaoBxmy2;
            }
            else if (numguai == 10)
            {
                guaishili = zhaoBxmy3;
            }
            else if (numguai == 11)
            {
                guaishili = zhaobianfu;
            }
            else if (numguai == 12)
            {
                guaishili = zhaonvyao;
            }
            else if (numguai == 13)
            {
                guaishili = zhaoxlx1;
            }
            else if (numguai == 14)
            {
                guaishili = zhaoxlx2;
            }
            else if (numguai == 15)
            {
                guaishili = zhaoxlx3;
            }
            else if (numguai == 16)
            {
                guaishili = zhaoxlx4;
            }
            else if (numguai == 17)
            {
                guaishili = zhaozlx1;
            }
            else if (numguai == 18)
            {
                guaishili = zhaozlx2;
            }
            else if (numguai == 19)
            {
                guaishili = zhaozlx3;
            }
            else if (numguai == 20)
            {
                guaishili = zhaozlx4;
            }
            else if (numguai == 21)
            {
                guaishili = zhaodlx1;
            }
            else if (numguai == 22)
            {
                guaishili = zhaodlx2;
            }
            else if (numguai == 23)
            {
                guaishili = zhaodlx3;
            }
            else if (numguai == 24)
            {
                guaishili = zhaodlxboss;
            }
            else if (numguai == 25)
            {
                guaishili = zhaoshixuejingying;
            }
            else if (numguai == 26)
            {
                guaishili = zhaoshixue;
            }
            else if (numguai == 27)
            {
                guaishili = zhaoshadan;
            }
            else if (numguai == 28)
            {
                guaishili = zhaofl;
            }
            else if (numguai == 29)
            {
                guaishili = zhaohf;
            }
            else if (numguai == 30)
            {
                guaishili = zhaotufu;
            }
            else if (numguai == 31)
            {
                guaishili = zhaojiangjun;
            }
            else if (numguai == 32)
            {
                guaishili = zhaofj;
            }
            else if (numguai == 33)
            {
                guaishili = zhaojiangjun_fuzi;
            }
            else
            {
                // Only the keys change numguai, and they keep it within 1 to 33, so this return is
                // not reached through them; any other value spawns nothing.
                return;
            }

            // The integer overload of Random.Range excludes its upper bound, so each horizontal
            // offset is -1 or 0, and the monster lands on one of four spots beside this object.
            GameObject guaii= Instantiate(guaishili, transform.position + new Vector3(Random.Range(-1, 1), 0, Random.Range(-1, 1)), cc);
            // The instance is recorded in the shared list that the 7 key empties.
            zhuangtai.houzi_all.Add(guaii);

            // Types 1 and 2 share the Gou scripts. Every branch points its type's Hit, Animation
            // and Caozuo scripts at the chosen target and gives Hit the wupin and xueji3
            // references; a prefab missing one of these scripts throws a NullReferenceException
            // here.
            if (numguai == 1 || numguai == 2)
            {
                guaii.GetComponent<GouHit>().wupin = wupin;
                guaii.GetComponent<GouHit>().xueji3 = xueji3;
                guaii.GetComponent<GouAnimation>().target = target.transform;
                guaii.GetComponent<GouCaozuo>().target = target.transform;
                // nan1 gets the chosen target, while fj always gets the fj object, even when the
                // target is fl.
                guaii.GetComponent<GouHit>().nan1 = target.transform;
                guaii.GetComponent<GouHit>().fj = fj.transform;
                // Parenting under wupin is what lets the 7-key clear and the houzi rebuild find
                // this monster.
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 3)
            {
                // The elite type uses the BGou scripts, and unlike types 1 and 2 it receives no fj
                // reference.
                guaii.GetComponent<BGouHit>().wupin = wupin;
                guaii.GetComponent<BGouHit>().xueji3 = xueji3;
                guaii.GetComponent<BGouAnimation>().target = target.transform;
                guaii.GetComponent<BGouCaozuo>().target = target.transform;
                guaii.GetComponent<BGouHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 4 || numguai == 5 || numguai == 6 || numguai == 7)
            {
                // Types 4 to 7 share the Taldenix scripts and differ only by prefab.
                guaii.GetComponent<TaldenixHit>().wupin = wupin;
                guaii.GetComponent<TaldenixHit>().xueji3 = xueji3;
                guaii.GetComponent<TaldenixAnimation>().target = target.transform;
                guaii.GetComponent<TaldenixCaozuo>().target = target.transform;
                guaii.GetComponent<TaldenixHit>().nan1 = target.transform;
                guaii.GetComponent<TaldenixHit>().fj = fj.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 8 || numguai == 9 || numguai == 10)
            {
                guaii.GetComponent<BTaldenixHit>().wupin = wupin;
                guaii.GetComponent<BTaldenixHit>().xueji3 = xueji3;
                guaii.GetComponent<BTaldenixAnimation>().target = target.transform;
                guaii.GetComponent<BTaldenixCaozuo>().target = target.transform;
                // This type and the Xlx, Zlx and Garrovel types also get both xunlu and xunluo set
                // to false on their Caozuo script.
                guaii.GetComponent<BTaldenixCaozuo>().xunlu = false;
                guaii.GetComponent<BTaldenixCaozuo>().xunluo = false;
                guaii.GetComponent<BTaldenixHit>().nan1 = target.transform;
                guaii.GetComponent<BTaldenixHit>().fj = fj.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 11)
            {
                guaii.GetComponent<BianfuHit>().wupin = wupin;
                guaii.GetComponent<BianfuHit>().xueji3 = xueji3;
                guaii.GetComponent<BianfuAnimation>().target = target.transform;
                guaii.GetComponent<BianfuCaozuo>().target = target.transform;
                guaii.GetComponent<BianfuHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
                // Bats are lifted 3 units above the spawn point after parenting, so the offset is
                // applied in world space.
                guaii.transform.position += new Vector3(0, 3, 0);
            }
            else if (numguai == 12)
            {
                guaii.GetComponent<NvyaoHit>().wupin = wupin;
                guaii.GetComponent<NvyaoHit>().xueji3 = xueji3;
                guaii.GetComponent<NvyaoAnimation>().target = target.transform;
                guaii.GetComponent<NvyaoCaozuo>().target = target.transform;
                guaii.GetComponent<NvyaoHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 13 || numguai == 14 || numguai == 15 || numguai == 16)
            {
                // Types 13 to 16 share the Xlx scripts.
                guaii.GetComponent<XlxHit>().wupin = wupin;
                guaii.GetComponent<XlxHit>().xueji3 = xueji3;
                guaii.GetComponent<XlxAnimation>().target = target.transform;
                guaii.GetComponent<XlxCaozuo>().target = target.transform;
                guaii.GetComponent<XlxCaozuo>().xunlu = false;
                guaii.GetComponent<XlxCaozuo>().xunluo = false;
                guaii.GetComponent<XlxHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 17 || numguai == 18 || numguai == 19 || numguai == 20)
            {
                // Types 17 to 20 share the Zlx scripts.
                guaii.GetComponent<ZlxHit>().wupin = wupin;
                guaii.GetComponent<ZlxHit>().xueji3 = xueji3;
                guaii.GetComponent<ZlxAnimation>().target = target.transform;
                guaii.GetComponent<ZlxCaozuo>().target = target.transform;
                guaii.GetComponent<ZlxCaozuo>().xunlu = false;
                guaii.GetComponent<ZlxCaozuo>().xunluo = false;
                guaii.GetComponent<ZlxHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 21 || numguai == 22 || numguai == 23 || numguai == 24)
            {
                // Types 21 to 24, including the 24 boss, share the Garrovel scripts.
                guaii.GetComponent<GarrovelHit>().wupin = wupin;
                guaii.GetComponent<GarrovelHit>().xueji3 = xueji3;
                guaii.GetComponent<GarrovelAnimation>().target = target.transform;
                guaii.GetComponent<GarrovelCaozuo>().target = target.transform;
                guaii.GetComponent<GarrovelCaozuo>().xunlu = false;
                guaii.GetComponent<GarrovelCaozuo>().xunluo = false;
                guaii.GetComponent<GarrovelHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 25 || numguai == 26)
            {
                // Types 25 and 26 share the Shixue scripts, built from different prefabs.
                guaii.GetComponent<ShixueHit>().wupin = wupin;
                guaii.GetComponent<ShixueHit>().xueji3 = xueji3;
                guaii.GetComponent<ShixueAnimation>().target = target.transform;
                guaii.GetComponent<ShixueCaozuo>().target = target.transform;
                guaii.GetComponent<ShixueHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 27)
            {
                guaii.GetComponent<ShadanHit>().wupin = wupin;
                guaii.GetComponent<ShadanHit>().xueji3 = xueji3;
                guaii.GetComponent<ShadanAnimation>().target = target.transform;
                guaii.GetComponent<ShadanCaozuo>().target = target.transform;
                guaii.GetComponent<ShadanHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 28)
            {
                guaii.GetComponent<FlHit>().wupin = wupin;
                guaii.GetComponent<FlHit>().xueji3 = xueji3;
                guaii.GetComponent<FlAnimation>().target = target.transform;
                guaii.GetComponent<FlCaozuo>().target = target.transform;
                guaii.GetComponent<FlHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 29)
            {
                guaii.GetComponent<HfHit>().wupin = wupin;
                guaii.GetComponent<HfHit>().xueji3 = xueji3;
                guaii.GetComponent<HfAnimation>().target = target.transform;
                guaii.GetComponent<HfCaozuo>().target = target.transform;
                guaii.GetComponent<HfHit>().nan1 = target.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 30)
            {
                // The Tufu type is one of the few that also receive the fj reference directly.
                guaii.GetComponent<TufuHit>().wupin = wupin;
                guaii.GetComponent<TufuHit>().xueji3 = xueji3;
                guaii.GetComponent<TufuAnimation>().target = target.transform;
                guaii.GetComponent<TufuCaozuo>().target = target.transform;
                guaii.GetComponent<TufuHit>().nan1 = target.transform;
                guaii.GetComponent<TufuHit>().fj = fj.transform;
                guaii.transform.parent = wupin.transform;
            }
            else if (numguai == 31 || numguai == 32 || numguai == 33)
            {
                // Types 31 to 33 share the Fj scripts, even though 32 comes from the zhaofj prefab
                // and 31 and 33 from the two jiangjun prefabs.
                guaii.GetComponent<FjHit>().wupin = wupin;
                guaii.GetComponent<FjHit>().xueji3 = xueji3;
                guaii.GetComponent<FjAnimation>().target = target.transform;
                guaii.GetComponent<FjCaozuo>().target = target.transform;
                guaii.GetComponent<FjHit>().nan1 = target.transform;
                guaii.GetComponent<FjHit>().fj = fj.transform;
                guaii.transform.parent = wupin.transform;
            }

            // This step runs after parenting so the new monster is included. The array is rebuilt
            // from scratch and covers every CharacterController object under wupin, whether or not
            // this spawner created it.
            houzicc = wupin.GetComponentsInChildren<CharacterController>();
            // wupin must carry a guai component, and it is looked up again on each access; the old
            // array is replaced, not extended.
            wupin.GetComponent<guai>().houzi = new GameObject[houzicc.Length];
            for (int i = 0; i < houzicc.Length; i++)
            {
                wupin.GetComponent<guai>().houzi[i] = houzicc[i].gameObject;
            }
        }
	}
}
